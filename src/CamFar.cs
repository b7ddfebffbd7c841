/*
 * Chooses the camera's far clip distance in Awake from system memory in MB: ram1 up to 1200, ram2
 * up to 2500, ram3 up to 3500, and ram4 above that.
 */
using UnityEngine;

public class CamFar : MonoBehaviour {
     public int ram1;
     public int ram2;
     public int ram3;
     public int ram4;

	void Awake () {
		// The ranges do not overlap, so exactly one branch runs. For example, 3000 MB takes ram3.
		if(SystemInfo.systemMemorySize>3500)
        {
            gameObject.GetComponent<Camera>().farClipPlane = ram4;
        }
        if (SystemInfo.systemMemorySize > 2500 && SystemInfo.systemMemorySize <= 3500)
        {
            gameObject.GetComponent<Camera>().farClipPlane = ram3;
        }
        if (SystemInfo.systemMemorySize > 1200 && SystemInfo.systemMemorySize <= 2500)
        {
            gameObject.GetComponent<Camera>().farClipPlane = ram2;
        }
        if (SystemInfo.systemMemorySize <= 1200)
        {
            gameObject.GetComponent<Camera>().farClipPlane = ram1;
        }
	}
}
