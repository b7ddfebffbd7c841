/*
 * Purchase point for an item that costs 120000 money. BuyButton shows while a collider tagged
 * Player is inside the trigger. If money is short, Buy shows panel for one second. Otherwise it
 * calls Ad.ad.AdGoogle, subtracts the price, sets Save.save.ind4 to 1, plays the Audio source and
 * destroys this object. Update destroys the object as soon as ind4 is 1, whatever set it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class buyHeli : MonoBehaviour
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
        if (Save.save.money < 120000)
        {
            panel.SetActive(true);
            // Pressing Buy again within that second starts a second coroutine, and panel is hidden
            // when the first of them finishes.
            StartCoroutine(HidePanel());
        }
        else if(Save.save.money >= 120000)
        {
            Ad.ad.AdGoogle();
            Save.save.money -= 120000;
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
    }

    void Update()
    {
        if (Save.save.ind4 == 1)
        {
            Destroy(gameObject);
        }
    }
}
