using System;
using System.Collections;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Behaviour is chosen by the GameObject name. Far from the player the animal wanders or idles,
/// within 20 it walks to the player, and within 10 it attacks. Any name not listed in a switch does
/// nothing there.
/// </summary>
public class Rendom_NevMesh : MonoBehaviour
{
	public Transform PlayerPoint_;
	public float radius = 5f;
    public Transform[] points;
    private int destPoint = 0;
    private NavMeshAgent agent;
	public GameObject player_;
	/// <summary>
	/// By default only layer 11 is included, and the OverlapSphere below sees only colliders on
	/// these layers.
	/// </summary>
	public LayerMask zmask = 1 << 11;
	float distance;
	bool attack_Status;
	bool current_status=true;
	Animation anim;
	private bool canHit=true;
	public AudioSource AttackSound;
	// Use this for initialization
	void Start()
	{
		
		
		agent = GetComponent<NavMeshAgent>();
		anim = GetComponent<Animation> ();
		AttackSound = GetComponent<AudioSource>();

		GotoNextPoint();
	}


	void Update()
	{

		// Attacking disables the agent, so wandering is skipped until GoToPlayerDestionation
		// enables it again.
		if (current_status && agent.isActiveAndEnabled)
		{
			// Choose the next destination point when the agent gets
			// close to the current one.
			if (agent.remainingDistance < 0.1f) {

				GotoNextPoint ();

			}
		}
		
		else if(attack_Status)
			{
			
			Attack_Animation ();
		}
		else
				GoToPlayerDestionation ();

		
			// The radius of 25 exceeds the reaction distance of 20, so a collider between 20 and
			// 25 away leaves current_status unchanged.
			Collider[] hitColliders = Physics.OverlapSphere(gameObject.transform.position, 25f, zmask);
		if(hitColliders.Length > 0)
		{
			Debug.Log("HitColliders" + hitColliders.Length);
			for(int i = 0; i < hitColliders.Length; i++)
			{
				float dis = Vector3.Distance (hitColliders [i].gameObject.transform.position, gameObject.transform.position);
				if (dis < 20f) {
					Debug.Log ("dis---under--18");
					current_status = false;
					// Between 10 and 11 the previous attack state is kept, so the animal does not
					// switch between attacking and chasing at the boundary.
					if (dis < 10f) {
						attack_Status = true;
					} else if (dis > 11f) {
						attack_Status = false;
					}
				}
			}

		}

	
		else 
		{
			
			current_status = true;
		}
}


	/// <summary>
	/// Runs every frame while attacking. canHit lets only one damage coroutine run at a
	/// time, which limits damage to 10 per second.
	/// </summary>
	void Attack_Animation()
	{
		switch (gameObject.name)
		{
		case  "Gazelle":
			agent.enabled = false;
			anim.Play ("Attack Front");
			gameObject.transform.LookAt (player_.transform);
			if (canHit) {
				StartCoroutine (Delay_For_HealthDeacrease ());
				if (!AttackSound.isPlaying) {
					AttackSound.Play ();
				}
				
					Debug.Log ("boolforco");

			}
			break;
		case  "LionSV":
		case "Tiger":
		case  "lioness":
			agent.enabled = false;
			anim.Play ("Attack Paw");
			gameObject.transform.LookAt (player_.transform);

			if (canHit) {
				StartCoroutine (Delay_For_HealthDeacrease ());
				if (!AttackSound.isPlaying) {
					AttackSound.Play ();
				}
				Debug.Log ("boolforco");

			}

			break;
		case "Hyena":
		case "Buffalo":
		case "Elephant":
			agent.enabled = false;
			anim.Play ("Attack");
			gameObject.transform.LookAt (player_.transform);
			if (canHit) {
				StartCoroutine (Delay_For_HealthDeacrease ());
				if (!AttackSound.isPlaying) {
					AttackSound.Play ();
				}
				Debug.Log ("boolforco");

			}


			break;
		case  "Hippo":
			agent.enabled = false;
			anim.Play ("Attack Jaw");
			gameObject.transform.LookAt (player_.transform);
			Debug.Log ("HipooAttack");
			if (canHit) {
				StartCoroutine (Delay_For_HealthDeacrease ());
				if (!AttackSound.isPlaying) {
					AttackSound.Play ();
				}
				Debug.Log ("boolforco");

			}

			break;

		}
	}

	/// <summary>
	/// The flag is cleared before the wait and set after it, so hits land at least one second
	/// apart.
	/// </summary>
	IEnumerator Delay_For_HealthDeacrease()
	{
		canHit = false;
		yield return new WaitForSeconds (1);
		player_.GetComponent<PlayerHealth> ().SendMessage ("DecreaseHealth_by_WildAnimals",10f);
		canHit = true;
	}

	/// <summary>
	/// LionSV, Tiger, Buffalo and Elephant only play an animation here and get no destination.
	/// </summary>
	void GotoNextPoint()
	{
		switch (gameObject.name) {


		case  "Gazelle":
		case "Hyena":
		case  "lioness":
			agent.enabled = true;
				if (anim) {
					anim.Play ("Walk");

				}
			// Returns if no points have been set up
			destPoint = UnityEngine.Random.Range (0, points.Length);
			// Random.Range(0, 0) returns 0, so the pick above is harmless on an empty array. This
			// return prevents the indexing below.
			if (points.Length == 0)
				return;
			// Set the agent to go to the currently selected destination.
			agent.destination = points[destPoint].position;
			// Choose the next point in the array as the destination,
			// cycling to the start if necessary.
			destPoint = (destPoint + 1) % points.Length;


			break;
		case  "LionSV":
			
			anim.Play ("Eating");
				Debug.Log ("NextPoint");
			break;
		case "Tiger":
			anim.Play ("Idle");
			break;

		case  "Zebra":
			agent.enabled = true;
			if (anim) {
				anim.Play ("Trot");

			}
			// Returns if no points have been set up
			destPoint = UnityEngine.Random.Range (0, points.Length);
			if (points.Length == 0)
				return;
			// Set the agent to go to the currently selected destination.
			agent.destination = points[destPoint].position;
			// Choose the next point in the array as the destination,
			// cycling to the start if necessary.
			destPoint = (destPoint + 1) % points.Length;


			break;
		case  "Buffalo":

			if (anim) {
				anim.Play ("Mastticate");

			}

			break;
		case  "Elephant":
			if (anim) {
				anim.Play ("Idle Trumpet");

			}

			break;
		case  "Hippo":

			if (anim) {
				anim.Play ("Walk");

			}
			// Returns if no points have been set up
			destPoint = UnityEngine.Random.Range (0, points.Length);
			if (points.Length == 0)
				return;
			// Set the agent to go to the currently selected destination.
			agent.destination = points[destPoint].position;
			// Choose the next point in the array as the destination,
			// cycling to the start if necessary.
			destPoint = (destPoint + 1) % points.Length;

			break;
		}
	}

	/// <summary>
	/// Called every frame, so the agent is retargeted to the player's current position as the
	/// player moves.
	/// </summary>
	void GoToPlayerDestionation()
	{
		switch (gameObject.name) {


		case  "Gazelle":

			agent.enabled = true;
			if (anim) {
				anim.Play ("Walk");

			}
			// Set the agent to go to the player's position.
			agent.destination = PlayerPoint_.position;
				Debug.Log ("DesPoint");


			break;
		case  "LionSV":
		case "Tiger":
		case  "lioness":
			
			agent.enabled = true;
				if (anim) {
					anim.Play ("Walk");

				}

			agent.destination = PlayerPoint_.position;
			Debug.Log ("DesPoint");

			break;
		case "Hyena":
		case "Buffalo":
		case "Elephant":

			agent.enabled = true;
			if (anim) {
				anim.Play ("Walk");

			}
			agent.destination = PlayerPoint_.position;
			Debug.Log ("DesPoint");


			break;
		case  "Hippo":
			agent.enabled = true;
			if (anim) {
				anim.Play ("Walk");

			}
			
			agent.destination = PlayerPoint_.position;
			Debug.Log ("DesPoint");


					break;

				}
		}
}
