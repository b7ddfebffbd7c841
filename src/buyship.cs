/*
 * Purchase point for an item that costs 7000 money and is tracked by Save.save.ind4. BuyButton
 * shows while a collider tagged Player is inside the trigger. If money is below 7000, Buy shows
 * panel for one second. Otherwise it shows a Unity Ads ad if one is ready, subtracts 7000, sets
 * ind4 to 1, plays Audio and destroys this object. Start destroys the object when ind4 is already
 * 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class buyship : MonoBehaviour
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
        if (Save.save.money < 7000)
        {
            panel.SetActive(true);
            StartCoroutine(HidePanel());
        }
        else if (Save.save.money >= 7000)
        {
            // The purchase goes ahead whether or not an ad was ready to show.
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
            }
            Save.save.money -= 7000;
            Save.save.ind4 = 1;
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
        if (Save.save.ind4 == 1)
        {
            Destroy(gameObject);
        }
    }
}
