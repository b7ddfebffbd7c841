/*
 * Keeps the Animator disabled from Start until any collider enters this object's trigger.
 */
using UnityEngine;

public class AnimatorON : MonoBehaviour {
    Animator anim;
	// Use this for initialization
	void Start () {
        anim = GetComponent<Animator>();
        anim.enabled=false;
	}
	
    void OnTriggerEnter(Collider col)
    {
        anim.enabled = true;
    }
}
