/*
 * Purchase point for an item that costs 65000 money and is tracked by Save.save.ind3. BuyButton
 * shows while a collider tagged Player is inside the trigger. If money is below 65000, Buy shows
 * panel for one second. Otherwise it calls Ad.ad.AdGoogle, subtracts the price, sets ind3 to 1,
 * plays Audio and destroys this object. Start removes the object when ind3 is already 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class buyVehicle2 : MonoBehaviour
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
        if (Save.save.money < 65000)
        {
            panel.SetActive(true);
            StartCoroutine(HidePanel());
        }
        else if (Save.save.money >= 65000)
        {
            Ad.ad.AdGoogle();
            // Money of exactly 65000 is enough to buy and leaves 0.
            Save.save.money -= 65000;
            Save.save.ind3 = 1;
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
        if (Save.save.ind3 == 1)
        {
            Destroy(gameObject);
        }
    }
}
