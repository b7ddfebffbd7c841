/*
 * After the first second, this object is kept at the camera's position every frame, turned only by
 * the camera's yaw.
 */
using UnityEngine;

public class AdditiveTrig : MonoBehaviour {
	public Transform Camera;
	private float time;
    void Update()
    {
        time += Time.deltaTime;
        if (time > 1) {
            gameObject.transform.position = Camera.position;
            gameObject.transform.eulerAngles = new Vector3(0, Camera.eulerAngles.y, 0);
        }
    }
}
