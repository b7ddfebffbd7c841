/*
 * Runs an exercise station for the player. "Target" colliders entering and leaving swap the jump
 * button and the start button. Start_fit sets the Animator's fit integer to 1, disables
 * ThirdPersonUserControl, and shows shtanga_mob in place of shtanga_stat. Stop_fit undoes each of
 * those changes and shows the start button again.
 */
using UnityEngine;

public class fit1 : MonoBehaviour {
    public GameObject player;
    Animator anim;
    public GameObject start_button;
    public GameObject stop_button;
    public GameObject shtanga_stat;
    public GameObject shtanga_mob;
    public GameObject jump_button;
    public GameObject gem_plus;

	// Use this for initialization
	void Start () {
        // The Animator is read once here, so player must be assigned before Start.
        anim = player.GetComponent<Animator>();
        start_button.SetActive(false);
        stop_button.SetActive(false);
        Ad.ad.LoadBanner();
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
        anim.SetInteger("fit", 1);
        start_button.SetActive(false);
        stop_button.SetActive(true);
        player.GetComponent<ThirdPersonUserControl>().enabled = false;
        shtanga_stat.SetActive(false);
        shtanga_mob.SetActive(true);
        // gem_plus is active only between Start_fit and Stop_fit.
        gem_plus.SetActive(true);
    }
    public void Stop_fit() {
        // 0 is the idle value for fit; the other stations write the same value when they stop.
        anim.SetInteger("fit", 0);
         start_button.SetActive(true);
        stop_button.SetActive(false);
        player.GetComponent<ThirdPersonUserControl>().enabled = true;
        shtanga_stat.SetActive(true);
        shtanga_mob.SetActive(false);
        gem_plus.SetActive(false);
    }
}
