using UnityEngine;

/// <summary>
/// The level's objective: how many of each animal, by object name, the player must kill. The scene
/// sets Animals and Counts side by side. When every count is met, the level is complete.
/// </summary>
public class LevelObjectivesManager : MonoBehaviour {
	public string[] Animals;
	public int[] Counts;
	int[] killed;

	void Start () {
		killed = new int[Animals.Length];
	}

	void Check_LevelComplition (string animalName) {
		int i = System.Array.IndexOf (Animals, animalName);
		if (i < 0)
			return;
		killed [i]++;
		for (int j = 0; j < Counts.Length; j++) {
			if (killed [j] < Counts [j])
				return;
		}
		GameObject.Find ("GameController").SendMessage ("LevelComplete");
	}

	void Play_DeathSound (string animalName) {
		GetComponent<AudioSource> ().Play ();
	}
}
