/*
 * Lets a static prop be knocked about by vehicles and later puts it back. Start saves the pose. A
 * trigger from a "Vehicle"-tagged collider adds a 50-mass Rigidbody, which is removed after 5
 * seconds, and sets trig.
 */
using UnityEngine;

public class AddRig : MonoBehaviour {
    Vector3 pos;
    Quaternion rot;
    Renderer rend;
    bool trig;
    void Start()
    {
        pos = gameObject.transform.position;
        rot = gameObject.transform.rotation;
        rend = GetComponent<Renderer>();

    }
    void Update() {
        // The pose is restored only once trig is set and no camera renders the prop, so the jump
        // back happens off-screen.
        if (trig && rend.isVisible == false) {
            Destroy(gameObject.GetComponent<Rigidbody>());
            gameObject.transform.position = pos;
            gameObject.transform.rotation = rot;
            Debug.Log("aaaaaa");
            trig = false;

        }
    }
    void OnTriggerEnter(Collider collision) {
        if (collision.gameObject.tag == "Vehicle") {
            // This check keeps a second hit from adding another body or restarting the 5-second
            // removal.
            if (!gameObject.GetComponent<Rigidbody>()) {
                gameObject.AddComponent(typeof(Rigidbody));
                gameObject.GetComponent<Rigidbody>().mass = 50;
                Destroy(gameObject.GetComponent<Rigidbody>(), 5);
                trig = true;
            }
        }
    }
}
