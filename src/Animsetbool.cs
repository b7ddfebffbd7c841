/*
 * When a Target-tagged collider enters, zeroes Mission03's i, switches obj off and on, then sets
 * its Animator's slid bool and disables the mission's AudioSource.
 */
using UnityEngine;

public class Animsetbool : MonoBehaviour
{
    public GameObject mission;

    public GameObject obj;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Target")
        {
            mission.GetComponent<Mission03>().i = 0f;
            obj.SetActive(false);
            obj.SetActive(true);
            obj.GetComponent<Animator>().SetBool("slid", true);
            mission.GetComponent<AudioSource>().enabled = false;
        }
    }
}
