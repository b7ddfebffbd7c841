using UnityEngine;

public class AudioON : MonoBehaviour {

	// Use this for initialization
	void Awake () {
 
	}
    void OnTriggerEnter(Collider col)
    {
        // Any collider entering plays the clip, and Play restarts it if it is already playing.
        gameObject.GetComponent<AudioSource>().Play();
    }
}
