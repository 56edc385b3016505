/*
 * Applies weapon damage to animals and plays their deaths, choosing the behaviour from the
 * GameObject's name. For large animals, Death_Of_All shrinks the x scale of the assigned bar by
 * PlayerWeapons.Health_Decrease_Value and kills the animal once that scale falls under 0.25; the
 * four small animals die on the first call. Health_Decrease_Method is a separate, simpler damage
 * path with its own threshold of 0.2. A kill stops wandering and navigation, plays "Death", untags
 * the object and starts Delay_For_Death, which later destroys it and reports its name to the level
 * objective manager. Death_Of_OtherAnimal instead only hides the animal after four seconds,
 * without reporting it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.AI;


public class Health_Bar_Decreas : MonoBehaviour
{
    /// <summary>
    /// bar is the health bar whose localScale.x stands for the remaining health. Level_Objective
    /// must carry a LevelObjectivesManager component, because Delay_For_Death reads it.
    /// </summary>
    public GameObject bar, Level_Objective;

    static Dictionary<string, int> smallAnimals = new Dictionary<string, int>()
	{
		{"Gazelle", 0},
		{"Hyena",0},
		{"Zebra",0},
		{"cheetah",0},
	};
    static Dictionary<string, int> healthBars = new Dictionary<string, int>()
	{
		{"BottomBar", 0},
		{"barjirap", 0},
		{"barElephant", 0},
		{"HealthBar",0},
		{"barHippo",0},
		{"barZebra",0},
        {"barcheetah",0},
	};

    // Use this for initialization
    void Start()
    {
    }

    //Death animation Of ALL
    public void Death_Of_All()
    {
        // Names are matched exactly and case-sensitively, so "cheetah" and "lioness" do not match
        // "Cheetah" or "Lioness". An object whose name matches no case takes no damage but still
        // triggers the death sound below.
        switch (gameObject.name)
        {
            case "Gazelle":
            case "Hyena":
            case "Zebra":
            case "cheetah":
                // Only Rendom_NevMesh is checked for null; when it exists, a NavMeshAgent is
                // assumed to be on the same object, since it is used without a check.
                if (transform.GetComponent<Rendom_NevMesh>() != null)
                {
                    transform.GetComponent<Rendom_NevMesh>().enabled = false;
                    transform.GetComponent<NavMeshAgent>().enabled = false;
                }
                transform.GetComponent<Animation>().Play("Death");
                // Once the tag is cleared, lookups by the former tag no longer find the dying
                // animal.
                gameObject.tag = "Untagged";
                StartCoroutine(Delay_For_Death());
                break;
            case "LionSV":
                // Damage is applied only while health is above 0.1, and the death test then runs
                // in the same call. Example: x is 0.3 and the decrease value is 0.1, so x becomes
                // about 0.2, which is under 0.25, and the lion dies on this hit.
                if (bar.transform.localScale.x > 0.1f)
                {
                    bar.transform.localScale -= new Vector3(PlayerWeapons.Health_Decrease_Value, 0f, 0f);
                    transform.GetComponent<Animation>().Play("Roaring44");
                    // Wandering and navigation are turned back on after the roar, so the hit lion
                    // keeps moving.
                    transform.GetComponent<Rendom_NevMesh>().enabled = true;
                    transform.GetComponent<NavMeshAgent>().enabled = true;
                }
                if (bar.transform.localScale.x < 0.25f)
                {
                    if (transform.GetComponent<Rendom_NevMesh>() != null)
                    {
                        transform.GetComponent<Rendom_NevMesh>().enabled = false;
                        transform.GetComponent<NavMeshAgent>().enabled = false;
                    }
                    transform.GetComponent<Animation>().Play("Death");
                    gameObject.GetComponent<BoxCollider>().enabled = false;
                    gameObject.tag = "Untagged";
                    StartCoroutine(Delay_For_Death());
                }
                break;
            case "Tiger":
            case "lioness":
                if (bar.transform.localScale.x > 0.1f)
                {
                    bar.transform.localScale -= new Vector3(PlayerWeapons.Health_Decrease_Value, 0f, 0f);
                    transform.GetComponent<Animation>().Play("Hit Back");
                    // Unlike the other large animals, a hit tiger or lioness has its agent
                    // stopped, and wandering is not restarted here.
                    transform.GetComponent<NavMeshAgent>().enabled = false;
                }
                if (bar.transform.localScale.x < 0.25f)
                {
                    if (transform.GetComponent<Rendom_NevMesh>() != null)
                    {
                        transform.GetComponent<Rendom_NevMesh>().enabled = false;
                        transform.GetComponent<NavMeshAgent>().enabled = false;
                    }
                    transform.GetComponent<Animation>().Play("Death");
                    gameObject.GetComponent<BoxCollider>().enabled = false;
                    gameObject.tag = "Untagged";
                    StartCoroutine(Delay_For_Death());
                }
                break;
            case "Buffalo":
                if (bar.transform.localScale.x > 0.1f)
                {
                    bar.transform.localScale -= new Vector3(PlayerWeapons.Health_Decrease_Value, 0f, 0f);
                    transform.GetComponent<Animation>().Play("Mastticate");
                    transform.GetComponent<Rendom_NevMesh>().enabled = true;
                    transform.GetComponent<NavMeshAgent>().enabled = true;
                }
                if (bar.transform.localScale.x < 0.25f)
                {
                    if (transform.GetComponent<Rendom_NevMesh>() != null)
                    {
                        transform.GetComponent<Rendom_NevMesh>().enabled = false;
                        transform.GetComponent<NavMeshAgent>().enabled = false;
                    }
                    transform.GetComponent<Animation>().Play("Death");
                    gameObject.GetComponent<BoxCollider>().enabled = false;
                    gameObject.tag = "Untagged";
                    StartCoroutine(Delay_For_Death());
                }
                break;
            case "Elephant":
                if (bar.transform.localScale.x > 0.1f)
                {
                    bar.transform.localScale -= new Vector3(PlayerWeapons.Health_Decrease_Value, 0f, 0f);
                    transform.GetComponent<Animation>().Play("Idle");
                    transform.GetComponent<Rendom_NevMesh>().enabled = true;
                    transform.GetComponent<NavMeshAgent>().enabled = true;
                }
                if (bar.transform.localScale.x < 0.25f)
                {
                    if (transform.GetComponent<Rendom_NevMesh>() != null)
                    {
                        transform.GetComponent<Rendom_NevMesh>().enabled = false;
                        transform.GetComponent<NavMeshAgent>().enabled = false;
                    }
                    transform.GetComponent<Animation>().Play("Death");
                    gameObject.GetComponent<BoxCollider>().enabled = false;
                    gameObject.tag = "Untagged";
                    StartCoroutine(Delay_For_Death());
                }
                break;
            case "Hippo":
                if (bar.transform.localScale.x > 0.1f)
                {
                    bar.transform.localScale -= new Vector3(PlayerWeapons.Health_Decrease_Value, 0f, 0f);
                    transform.GetComponent<Animation>().Play("Walk");
                    transform.GetComponent<Rendom_NevMesh>().enabled = true;
                    transform.GetComponent<NavMeshAgent>().enabled = true;
                }
                if (bar.transform.localScale.x < 0.25f)
                {
                    if (transform.GetComponent<Rendom_NevMesh>() != null)
                    {
                        transform.GetComponent<Rendom_NevMesh>().enabled = false;
                        transform.GetComponent<NavMeshAgent>().enabled = false;
                    }

                    transform.GetComponent<Animation>().Play("Death");
                    gameObject.GetComponent<BoxCollider>().enabled = false;
                    gameObject.tag = "Untagged";
                    StartCoroutine(Delay_For_Death());
                }
                break;
        }
        // This runs after the switch on every call, so each hit plays the death sound, not only a
        // killing one. An object named "LevelObjectiveManager" must exist, since GameObject.Find
        // returns null otherwise.
        GameObject.Find("LevelObjectiveManager").SendMessage("Play_DeathSound", gameObject.name);

    }

    //Death Animation for Other
    public void Death_Of_OtherAnimal()
    {
        // Every listed animal dies at once, whatever its health bar shows.
        switch (gameObject.name)
        {
            case "Gazelle":
            case "Hyena":
            case "Tiger":
            case "lioness":
            case "LionSV":
            case "cheetah":
            case "Elephant":
            case "Zebra":
            case "Hippo":
                if (transform.GetComponent<Rendom_NevMesh>() != null)
                {
                    transform.GetComponent<Rendom_NevMesh>().enabled = false;
                    transform.GetComponent<NavMeshAgent>().enabled = false;
                }

                transform.GetComponent<Animation>().Play("Death");
                gameObject.GetComponent<BoxCollider>().enabled = false;
                gameObject.tag = "Untagged";
                // The object is hidden rather than destroyed, and the level completion check is
                // skipped.
                StartCoroutine(Delay_For_HideGameObject());
                break;
        }

    }


    /// <summary>
    /// Damage is subtracted with no lower clamp, so x can go negative. Once x falls under 0.2, the
    /// animal stops wandering and is destroyed two seconds later.
    /// </summary>
    public void Health_Decrease_Method()
    {
        bar.transform.localScale -= new Vector3(PlayerWeapons.Health_Decrease_Value, 0f, 0f);
        Debug.Log("barvalue");


        if (bar.transform.localScale.x < 0.2f)
        {
            gameObject.GetComponent<Rendom_NevMesh>().enabled = false;
            Destroy(gameObject, 2f);
            StartCoroutine(Delay_For_Death());
            Debug.Log("merja");
        }
    }
    //Delay for Death

    IEnumerator Delay_For_Death()
    {
        // The two-second wait lets the "Death" animation play before the collider is turned off.
        yield return new WaitForSeconds(2f);
        if (GetComponent<BoxCollider>())
        {
            GetComponent<BoxCollider>().enabled = false;
        }
        // Destruction is scheduled two seconds further on, so the body stays about four seconds
        // after the death starts.
        Destroy(gameObject, 2f);
        // SendMessage calls Check_LevelComplition by name on the manager's GameObject and passes
        // the animal's name as the argument.
        Level_Objective.GetComponent<LevelObjectivesManager>().SendMessage("Check_LevelComplition", gameObject.name);


    }
    IEnumerator Delay_For_HideGameObject()
    {
        yield return new WaitForSeconds(4f);
        this.gameObject.SetActive(false);
    }
}
