/*
 * Counts checkpoint hits and shows the count in a UI Text every frame. Trig and TrigOff stretch or
 * shrink the BoxCollider, which changes where checkpoints register.
 */
using UnityEngine;
using UnityEngine.UI;

public class Point : MonoBehaviour
{
    public int point;
    public Text text;
    public static Point inst;

    void Start()
    {
            inst = this;
    }

    void Update()
    {
        text.text = point + "";
    }

    void OnTriggerEnter(Collider col)
    {
        if (gameObject.tag == "Target")
        {
            if (col.gameObject.tag =="checkpoint")
            {
                point = point + 1;
            }

        }
    }

    public void Trig ()
    {
        // Height is kept. X becomes 2 and Z 10 with center Z 5, so the box spans local Z 0 to 10.
        gameObject.GetComponent<BoxCollider>().size = new Vector3(2, gameObject.GetComponent<BoxCollider>().size.y, 10);
        gameObject.GetComponent<BoxCollider>().center = new Vector3(gameObject.GetComponent<BoxCollider>().center.x, gameObject.GetComponent<BoxCollider>().center.y, 5);
    }

    public void TrigOff ()
    {
        // Restores a 0.7 by 0.7 footprint centered at Z 0, spanning Z -0.35 to 0.35.
        gameObject.GetComponent<BoxCollider>().size = new Vector3(0.7f, gameObject.GetComponent<BoxCollider>().size.y, 0.7f);
        gameObject.GetComponent<BoxCollider>().center = new Vector3(gameObject.GetComponent<BoxCollider>().center.x, gameObject.GetComponent<BoxCollider>().center.y, 0);
    }

}
