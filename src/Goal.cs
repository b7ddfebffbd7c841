using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Goal : MonoBehaviour
{
    public GameObject obj;
    public GameObject panel;
    public LookAtTargetController arrow;
    // Start is called before the first frame update
    void Start()
    {
        panel.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {



    }
    void OnTriggerEnter(Collider col)
    {
        // Only colliders tagged "Udar" count.
        if (col.tag == "Udar")
        {
            panel.SetActive(true);
            // The panel hides itself one second later, while obj and the arrow switch at once.
            StartCoroutine(HidePanel());
            obj.SetActive(true);
            // From now on the arrow points at obj.
            arrow.Target = obj.transform;

        }

    }
    IEnumerator HidePanel()
    {
        yield return new WaitForSeconds(1f);
        panel.SetActive(false);
    }
}
