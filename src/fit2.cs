using UnityEngine;

/// <summary>
/// Runs a second exercise station in the same way as fit1. Entering and leaving "Target" colliders
/// swap the jump button and the start button. Start_fit sets the Animator's fit integer to 2,
/// disables ThirdPersonUserControl, and replaces gantel_stat with both gantel_mob objects. Stop_fit
/// reverses every one of those changes.
/// </summary>
public class fit2 : MonoBehaviour {
    public GameObject player;
    Animator anim;
    public GameObject start_button;
    public GameObject stop_button;
    public GameObject gantel_stat;
    public GameObject gantel_mob1;
    public GameObject gantel_mob2;
    public GameObject jump_button;
    public GameObject gem_plus;

	// Use this for initialization
	void Start () {
        // The Animator is cached from player here, so player must be set before Start runs.
        anim = player.GetComponent<Animator>();
        start_button.SetActive(false);
        stop_button.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Target")
        {
            start_button.SetActive(true);
            jump_button.SetActive(false);
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Target")
        {
            start_button.SetActive(false);
            jump_button.SetActive(true);
        }
    }
    public void Start_fit() {
        anim.SetInteger("fit", 2);
        start_button.SetActive(false);
        stop_button.SetActive(true);
        player.GetComponent<ThirdPersonUserControl>().enabled = false;
        gantel_stat.SetActive(false);
        gantel_mob1.SetActive(true);
        gantel_mob2.SetActive(true);
        // gem_plus is shown only while the exercise runs and is hidden again by Stop_fit.
        gem_plus.SetActive(true);
    }
    public void Stop_fit() {
        // Resetting fit to 0 returns the Animator to its idle state, matching the other stations'
        // stop methods.
        anim.SetInteger("fit", 0);
        start_button.SetActive(true);
        stop_button.SetActive(false);
        player.GetComponent<ThirdPersonUserControl>().enabled = true;
        gantel_stat.SetActive(true);
        gantel_mob1.SetActive(false);
        gantel_mob2.SetActive(false);
        gem_plus.SetActive(false);

    }
}
