/*
 * While inside a trigger tagged Target, this object moves at speed 13 per second along its local
 * up, because -Vector3.down equals up. On entering such a trigger it adds 1000 to Save.save.money
 * and destroys itself 0.1 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class money : MonoBehaviour
{
    public Text Text;
    float speed = 13;
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Target")
        {
            Save.save.money += 1000;
            Destroy(gameObject, 0.1f);
        }
    }

    private void OnTriggerStay(Collider col)
    {
        if (col.tag == "Target")
        {
            transform.Translate(-Vector3.down * speed * Time.deltaTime);
        }

    }

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
