/*
 * When the assigned player enters the trigger, shows effect, then 0.7 seconds later calls
 * Ad.ad.AdUnity and loads ToCity.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadCity : MonoBehaviour
{
    public GameObject player;
    public GameObject effect;
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject == player)
        {
            effect.SetActive(true);
            Invoke("load", 0.7f);
        }
    }
    void load()
    {
        Ad.ad.AdUnity();
        SceneManager.LoadScene("ToCity");
    }
}
