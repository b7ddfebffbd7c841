/*
 * Shows the sit object only while a collider tagged Player is inside this object's trigger; sit
 * starts hidden.
 */
using UnityEngine;

public class HorseControl : MonoBehaviour
{
    public GameObject sit;

    void Start()
    {
        sit.SetActive(false);
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            sit.SetActive(true);
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            sit.SetActive(false);
        }
    }
}
