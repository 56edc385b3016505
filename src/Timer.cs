using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	float minutes=0f;
	float seconds=0f;
	float hundredths=0f;
	// Use this for initialization
	void Start () {
		// Resets the time scale and the end-of-level flags so the level starts running with the
		// time-up state cleared.
		Time.timeScale = 1;
		PlayerPrefs.SetString ("LevelEnd", string.Empty);
		PlayerPrefs.SetInt ("timeUp", 0);
		PlayerPrefs.Save ();
		switch (PlayerPrefs.GetInt ("Level").ToString ()) {

		case "1":
			minutes = 1f;
			break;
		case "2":
			minutes = 2f;
			break;
		case "3":
			minutes = 2f;
			break;
		case "4":
			minutes = 2f;
			break;
		case "5":
			minutes = 2f;
			break;
		case "6":
			minutes = 2f;
			break;
		case "7":
			minutes = 2f;
			break;
		case "8":
			minutes = 3f;
			break;
		case "9":
			minutes = 4f;
			break;
		case "10":
			minutes = 5f;
			break;
		}

	}
	
	// Update is called once per frame
	void Update () {
		// hundredths falls from 100 to 0 once per second, and then seconds drops by one. At 0
		// seconds, minutes drops and seconds becomes 59. For example, level 1 starts as 1:00 and
		// shows "0 : 59" on the first frame.
		if (hundredths <= 0) {
			if (seconds <= 0) {
				minutes--;
				seconds = 59;
			} else if (seconds >= 0) {
				seconds--;
			}
			hundredths = 100;
		}
		hundredths -= Time.deltaTime*100;

		gameObject.GetComponent<Text> ().text = string.Format("{0} : {1}", minutes, seconds); 

		if (minutes == 0 && seconds == 0) {
			PlayerPrefs.SetString ("LevelEnd", "GameOver");
			PlayerPrefs.SetInt ("timeUp", 1);
			PlayerPrefs.Save ();
			GameObject.Find ("GameController").GetComponent<GameController> ().SendMessage ("TimesUp");
		}
	}
	IEnumerator TimesUp_Delay()
	{
		yield return new WaitForSeconds (3);


	}
}
