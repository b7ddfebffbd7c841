/*
 * Places the object at a random x and z within the configured ranges, keeping its height. A
 * "Target"-tagged collider entering it adds one gem through Save, and the object then removes
 * itself.
 */
using UnityEngine;

public class Gempos : MonoBehaviour {
    public float x1;
    public float x2;
    public float z1;
    public float z2;

	// Use this for initialization
	void Start () {
        gameObject.transform.position = new Vector3(Random.Range(x1, x2), gameObject.transform.position.y, Random.Range(z1, z2));
	
	}
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Target")
        {
            Save.save.gem++;
            Save.save.plus_gem();
            Destroy(this.gameObject);
        }
    }
}
