/*
 * Purchase point for an item that costs 5000 money and is tracked by Save.save.ind1. BuyButton
 * shows while a collider tagged Player is inside the trigger. If money is below 5000, Buy shows
 * panel for one second. Otherwise it calls Ad.ad.AdGoogle, subtracts 5000, sets ind1 to 1, plays
 * Audio and destroys this object. Start destroys the object at once when ind1 is already 1, so the
 * purchase point does not return on a later scene load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class buyMoto : MonoBehaviour
{
    public GameObject BuyButton;
    public GameObject panel;
    public GameObject Audio;
    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            BuyButton.SetActive(true);
        }
    }

    private void OnTriggerExit(Collider col)
    {
        if (col.tag == "Player")
        {
            BuyButton.SetActive(false);
        }
    }

    public void Buy()
    {
        if (Save.save.money < 5000)
        {
            panel.SetActive(true);
            StartCoroutine(HidePanel());
        }
        else if (Save.save.money >= 5000)
        {
            Ad.ad.AdGoogle();
            Save.save.money -= 5000;
            Save.save.ind1 = 1;
            BuyButton.SetActive(false);
            Audio.GetComponent<AudioSource>().Play();
            Destroy(gameObject);
        }
    }

    IEnumerator HidePanel()
    {
        yield return new WaitForSeconds(1);
        panel.SetActive(false);
    }

    void Start()
    {
        BuyButton.SetActive(false);
        panel.SetActive(false);
        if (Save.save.ind1 == 1)
        {
            Destroy(gameObject);
        }
    }
}
