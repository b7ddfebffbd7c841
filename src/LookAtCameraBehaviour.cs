/*
 * Turns this object every frame to face the main camera around the vertical axis only, since the
 * aim point keeps this object's own height.
 */
using UnityEngine;

public class LookAtCameraBehaviour : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        if (Camera.main == null)
            return;

        transform.LookAt(
                            new Vector3(Camera.main.transform.position.x,
                                        transform.position.y,
                                        Camera.main.transform.position.z));
    }
}
