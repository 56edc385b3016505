using UnityEngine;

/// <summary>
/// Shows the panel of the way the level ended. Time up and a completed level pause the game; a
/// failed level does not, so that PlayerHealth can still disable the player two seconds later.
/// </summary>
public class GameController : MonoBehaviour {
	public GameObject LevelFailedPanel, TimesUpPanel, LevelCompletePanel;

	void LevelFailed () {
		LevelFailedPanel.SetActive (true);
	}

	void TimesUp () {
		TimesUpPanel.SetActive (true);
		Time.timeScale = 0;
	}

	void LevelComplete () {
		LevelCompletePanel.SetActive (true);
		Time.timeScale = 0;
	}
}
