/*
 * Spawns a spark effect where the player-driven vehicle hits things, and keeps only the newest
 * one. OnCollisionEnter instantiates spark at the first contact point and records it. Update then
 * destroys every recorded spark except the last.
 */
using UnityEngine;
using System.Collections.Generic;

public class ColCalculate : MonoBehaviour {
    public GameObject spark;
    Rigidbody rig;
    GameObject sparkclone;
    Vector3 pos;
    List<GameObject> destroyparticle = new List<GameObject>();

	// Use this for initialization
	void Start () {
        rig = GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update () {
        // Trimming runs only while this vehicle's status is Player and more than one spark is
        // held.
        if (gameObject.GetComponent<AIVehicle>().vehicleStatus == VehicleStatus.Player && destroyparticle.Count>1)
        {
            for (int i = 0; i < destroyparticle.Count-1; i++)
            {
                Destroy(destroyparticle[i]);
            }
            // After removal the list holds just its last entry; for example, five sparks become
            // one.
            destroyparticle.RemoveRange(0, destroyparticle.Count - 1);
        }
	
	}
    void OnCollisionEnter(Collision collision) {
        if (gameObject.GetComponent<AIVehicle>().vehicleStatus == VehicleStatus.Player)
        {
            // Hits at a speed below 3 units per second make no sparks.
            if (rig.velocity.magnitude >= 3)
            {
                if (collision.gameObject.layer == 0 || collision.gameObject.layer == 10 || collision.gameObject.layer == 13)
                {
                    ContactPoint contact = collision.contacts[0];
                    Debug.Log(collision.contacts[0]);
                    pos = contact.point;
                    sparkclone = Instantiate(spark, pos, Quaternion.identity);
                    destroyparticle.Add(sparkclone);
                }
            }
        }
    }
}
