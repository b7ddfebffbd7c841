/*
 * When the assigned player enters the trigger, shows effect, then 0.7 seconds later calls
 * Ad.ad.AdUnity and loads the scene named by level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour
{
    public GameObject player;
    public string level;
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
        SceneManager.LoadScene(level);
    }
}
