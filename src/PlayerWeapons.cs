using UnityEngine;

public class PlayerWeapons : MonoBehaviour {
	// How much one hit takes off an animal's health-bar x scale.
	public static float Health_Decrease_Value = 0.3f;
}
