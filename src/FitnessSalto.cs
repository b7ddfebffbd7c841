/*
 * Shows button1 while the player is in the trigger. Salto sets the Animator's Salto flag, and a
 * coroutine clears it three seconds later.
 */
using UnityEngine;
using System.Collections;

public class FitnessSalto : MonoBehaviour {
    public GameObject button1;
    public GameObject player;
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
            button1.SetActive(true);
    }
    void OnTriggerExit(Collider col)
    {
        button1.SetActive(false);
    }
	// Use this for initialization
	void Start () {
        button1.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    IEnumerator Stop()
    {
        yield return new WaitForSeconds(3);
        player.GetComponent<Animator>().SetBool("Salto", false);
    }
    /// <summary>
    /// Each press starts its own coroutine, so after a second press within three seconds, the first
    /// timer clears the flag early.
    /// </summary>
    public void Salto() {
        player.GetComponent<Animator>().SetBool("Salto", true);
        StartCoroutine(Stop());
    }
}
