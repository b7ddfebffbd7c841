/*
 * Enables or disables the CameraMotionBlur on this object. Both methods need that component to be
 * present.
 */
using UnityEngine;

public class BlurOnOff : MonoBehaviour {

    public void Blur_on() {
        gameObject.GetComponent<UnityStandardAssets.ImageEffects.CameraMotionBlur>().enabled = true;
    }
    public void Blur_off()
    {
        gameObject.GetComponent<UnityStandardAssets.ImageEffects.CameraMotionBlur>().enabled = false;
    }
}
