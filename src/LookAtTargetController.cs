/*
 * Turns this object toward Target in LateUpdate, either eased or instantly, and does nothing while
 * Target is null.
 */
using UnityEngine;

public class LookAtTargetController : MonoBehaviour
{
    public Transform Target;
    public bool smooth = true;
    public float damping = 6.0f;
    void Start()
    {

    }

    void LateUpdate()
    {
        if (Target != null)
            if (smooth)
            {
                // Look at and dampen the rotation
                Quaternion rotation = Quaternion.LookRotation(Target.position - transform.position);
                // Slerp moves a Time.deltaTime * damping fraction toward the aim each frame:
                // damping 6 at 60 fps gives 0.1, a tenth of the remaining angle.
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
            }
            else
            {
                // Just lookat
                transform.LookAt(Target);
            }
    }
}
