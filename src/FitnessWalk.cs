/*
 * Offers button1 when the player enters the trigger and plays the Walk animation on request. walk
 * sets the Animator's Walk flag, puts the player at a fixed spot facing -180 degrees, and swaps
 * button1 for button2. stop clears the flag and hides button2.
 */
using UnityEngine;

public class FitnessWalk : MonoBehaviour {
    public GameObject button1;
    public GameObject button2;
    public GameObject player;
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
            button1.SetActive(true);
    }
    void OnTriggerExit(Collider col)
    {
        // Any collider leaving hides button1, whatever its tag.
        button1.SetActive(false);
    }
	// Use this for initialization
	void Start () {
        button1.SetActive(false);
        button2.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void walk() {
        player.GetComponent<Animator>().SetBool("Walk", true);
        player.transform.position = new Vector3(-5.383f, 0.2616f, 35f);
        player.transform.rotation = Quaternion.Euler(0, -180, 0);
        button2.SetActive(true);
        button1.SetActive(false);
    }
    public void stop()
    {
        player.GetComponent<Animator>().SetBool("Walk",false);
        button2.SetActive(false);
    }
}
