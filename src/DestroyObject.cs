/*
 * Swaps a live copy of myRoot for a parked template depending on the player's distance, keeping
 * AIContoller's human and vehicle counts in step. ind is 0 while the copy ob exists and 1 while it
 * is despawned. pos follows the copy and is the point measured against clearDistance.
 */
using UnityEngine;
public class DestroyObject : MonoBehaviour
{
    [HideInInspector]
    public GameObject ob;
    public int ind;
    public GameObject myRoot;
    public GameObject pos;
    public bool human;
    public bool vehicle;
    public float clearDistance = 200f;
    void Start()
    {
        ob = Instantiate(myRoot, transform.position, transform.rotation);
    }
    void Update()
    {
        if(ind==0)
        {
            pos.transform.position = ob.transform.position;
        }
        if (AIContoller.manager.player == null)
            return;
        // Beyond clearDistance, the template takes the copy's pose, lifted by 1 unit, before the
        // copy is destroyed, so a respawn appears where the copy was left.
        if (Vector3.Distance(pos.transform.position, AIContoller.manager.player.transform.position) > clearDistance && ind == 0)
        {
            Debug.Log(ob.transform.position);
            myRoot.transform.position = new Vector3(ob.transform.position.x, ob.transform.position.y+1, ob.transform.position.z);
            myRoot.transform.rotation = ob.transform.rotation;
            ind = 1;
            Destroy(ob);
            if (human == true)
                AIContoller.manager.currentHumans--;
            if (vehicle == true)
                AIContoller.manager.currentVehicles--;
        }
        // Coming back within range instantiates a new copy from that stored pose and adds it back
        // to the matching count. At exactly clearDistance, neither branch runs.
        if (Vector3.Distance(pos.transform.position, AIContoller.manager.player.transform.position) < clearDistance && ind == 1)
        {
            ob = Instantiate(myRoot, myRoot.transform.position, myRoot.transform.rotation);
            ind = 0;
            
            if (human == true)
                AIContoller.manager.currentHumans++;
            if (vehicle == true)
                AIContoller.manager.currentVehicles++;
        }
    }
}
