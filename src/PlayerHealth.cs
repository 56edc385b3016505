/*
 * Tracks the player's health as either a UI slider hit by wild animals or a health bar object
 * whose x scale shrinks by a step that depends on the level. Damage arrives through messages. When
 * either gauge falls to 0.1 or less, the weapons object is disabled, the GameController on
 * LevelManager receives "LevelFailed", and the player object is deactivated two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PlayerHealth : MonoBehaviour {
public GameObject PlayerHealthBar;
public AudioClip clickSound;
public GameObject painFadeObj;
public Texture2D painTexture;
public GameObject FPS_cam,FPS_Weapons,LevelManager;
Color PainColor = new Color(1.0f,0.0f,0.0f,2);
	public Slider slider_;
	// Use this for initialization
	void Start () {
	}

	/// <summary>
	/// Sets the slider to val outright instead of subtracting, and runs no death check, so a low
	/// value set here does not fail the level.
	/// </summary>
	void DecreaseHealthNEw(float val)
	{
		if (slider_) {
			slider_.value = val;
		}
	}
	/// <summary>
	/// FailDelay reports the failure at 1.3 seconds, before Delay deactivates this object at 2
	/// seconds; deactivating first would stop the pending FailDelay coroutine.
	/// </summary>
	void PlayerDie()
	{
		FPS_Weapons.SetActive (false);
		StartCoroutine (FailDelay ());

		StartCoroutine (Delay ());
	}
	void DecreaseHealth_by_WildAnimals(float val)
	{

		// As in DecreaseHealth, a slider already at or below 0.1 takes no more hits, so the level
		// fails once.
		if (slider_ && slider_.value > 0.1f) {
			slider_.value -= val;

			if (slider_.value <= 0.1f) {
			{
					Debug.Log ("playerDie");
					FPS_Weapons.SetActive (false);
					LevelManager.GetComponent<GameController> ().SendMessage ("LevelFailed");
					StartCoroutine (Delay ());
				}

			
			}
		}
	

	}
void DecreaseHealth () {
		// Damage per hit by saved Level is 0.3 for levels 3 and 4, 0.2 for 1, 2 and 5, 0.1 for 6
		// and 7, and 0.15 for 8 to 10; any other level takes no damage.
		switch (PlayerPrefs.GetInt("Level")) {
		case 3:
			// Starting from a scale of 1 on level 1, four hits leave about 0.2, and the fifth
			// brings it to about 0, so the level fails on the fifth hit.
			if (PlayerHealthBar.transform.localScale.x > 0.1f) {
				PlayerHealthBar.transform.localScale -= new Vector3 (0.3f, 0f, 0);

				if (PlayerHealthBar.transform.localScale.x <= 0.1f) {
					{
						Debug.Log ("playerDie");
						FPS_Weapons.SetActive (false);
						LevelManager.GetComponent<GameController> ().SendMessage ("LevelFailed");
						StartCoroutine (Delay ());
					}
				}
			}
			break;
		case 4:
			if (PlayerHealthBar.transform.localScale.x > 0.1f) {
				PlayerHealthBar.transform.localScale -= new Vector3 (0.3f, 0f, 0);

				if (PlayerHealthBar.transform.localScale.x <= 0.1f) {
					{
						Debug.Log ("playerDie");
						FPS_Weapons.SetActive (false);
						LevelManager.GetComponent<GameController> ().SendMessage ("LevelFailed");
						StartCoroutine (Delay ());
					}
				}
			}
			break;
		case 1:
		case 2:
		case 5:
			if (PlayerHealthBar.transform.localScale.x > 0.1f) {
				PlayerHealthBar.transform.localScale -= new Vector3 (0.2f, 0f, 0);

				if (PlayerHealthBar.transform.localScale.x <= 0.1f) {
					{
						Debug.Log ("playerDie");
						FPS_Weapons.SetActive (false);
						LevelManager.GetComponent<GameController> ().SendMessage ("LevelFailed");
						StartCoroutine (Delay ());
					}
				}
			}
			break;
		case 6:
		case 7:
			if (PlayerHealthBar.transform.localScale.x > 0.1f) {
				PlayerHealthBar.transform.localScale -= new Vector3 (0.1f, 0f, 0);

				if (PlayerHealthBar.transform.localScale.x <= 0.1f) {
					{
						Debug.Log ("playerDie");
						FPS_Weapons.SetActive (false);
						LevelManager.GetComponent<GameController> ().SendMessage ("LevelFailed");
						StartCoroutine (Delay ());
					}
				}
			}
			break;
		case 8:
		case 9:
		case 10:
			if (PlayerHealthBar.transform.localScale.x > 0.1f) {
				PlayerHealthBar.transform.localScale -= new Vector3 (0.15f, 0f, 0);

				if (PlayerHealthBar.transform.localScale.x <= 0.1f) {
					{
						Debug.Log ("playerDie");
						FPS_Weapons.SetActive (false);
						LevelManager.GetComponent<GameController> ().SendMessage ("LevelFailed");
						StartCoroutine (Delay ());
					}
				}
			}
			break;
		}

	}

	IEnumerator Delay()
	{
		yield return new WaitForSeconds (2);
		// Deactivating the player object also stops any coroutine still running on it.
		this.gameObject.SetActive (false);

	}

	IEnumerator FailDelay()
	{
		yield return new WaitForSeconds (1.3f);
		LevelManager.GetComponent<GameController>().SendMessage("LevelFailed");

	}
}
