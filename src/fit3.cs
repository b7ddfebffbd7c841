/*
 * Runs a station offering three exercises from one set of start buttons. Each Start_fit method
 * sets the Animator's fit integer, disables ThirdPersonUserControl, shows the stop button and
 * gem_plus, and moves the PlayerCamera target offset. Stop_fit resets fit to 0, gives control
 * back, and restores the offset. Entering and leaving "Target" colliders swap the jump button and
 * the start buttons.
 */
using UnityEngine;

public class fit3 : MonoBehaviour {
    public GameObject player;
    public PlayerCamera main_camera;
    Animator anim;
    public GameObject start_buttons;
    public GameObject stop_button;
    public GameObject jump_button;
    public GameObject gem_plus;
	// Use this for initialization
	void Start () {
        // The Animator is taken from player once, so player must be assigned before Start.
        anim = player.GetComponent<Animator>();
        start_buttons.SetActive(false);
        stop_button.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Target")
        {
            start_buttons.SetActive(true);
            jump_button.SetActive(false);
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Target")
        {
            start_buttons.SetActive(false);
            jump_button.SetActive(true);
        }
    }
    public void Start_fit1() {
        // Values 3, 4 and 5 select the three exercises here, after the 1 and 2 used by fit1 and
        // fit2.
        anim.SetInteger("fit", 3);
        start_buttons.SetActive(false);
        stop_button.SetActive(true);
        player.GetComponent<ThirdPersonUserControl>().enabled = false;
        // Lowers the camera target height to 1 while this exercise plays.
        main_camera.targetOffset.y = 1f;
        gem_plus.SetActive(true);
    }
    public void Start_fit2() {
        anim.SetInteger("fit", 4);
        start_buttons.SetActive(false);
        stop_button.SetActive(true);
        player.GetComponent<ThirdPersonUserControl>().enabled = false;
        main_camera.targetOffset.y = 1f;
        gem_plus.SetActive(true);
    }
    public void Start_fit3() {
        anim.SetInteger("fit", 5);
        start_buttons.SetActive(false);
        stop_button.SetActive(true);
        player.GetComponent<ThirdPersonUserControl>().enabled = false;
        // The third exercise uses a higher target of 1.4 instead of 1.
        main_camera.targetOffset.y = 1.4f;
        gem_plus.SetActive(true);
    }
    public void Stop_fit() {
        anim.SetInteger("fit", 0);
        start_buttons.SetActive(true);
        stop_button.SetActive(false);
        player.GetComponent<ThirdPersonUserControl>().enabled = true;
        // Stop_fit always writes 1.7, whatever the offset was before the exercise began.
        main_camera.targetOffset.y = 1.7f;
        gem_plus.SetActive(false);
    }
}
