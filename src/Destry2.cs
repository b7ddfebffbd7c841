/*
 * Destroys the spawned copy of myRoot when the player is more than 30 units from myRoot and myBody
 * is not visible. It spawns a fresh, unrotated copy at this object's position when the player is
 * back within 30 units, ind is 1 and myBody is still unseen.
 */
using UnityEngine;

public class Destry2 : MonoBehaviour
{
    private GameObject ob;
    public int ind;
    public GameObject myRoot;
    public Renderer myBody;
    private float clearDistance = 30f;
    void Start()
    {
        ob = Instantiate(myRoot, transform.position, Quaternion.identity);
    }
    void Update()
    {
        if (AIContoller.manager.player == null)
            return;
        if (Vector3.Distance(myRoot.transform.position, AIContoller.manager.player.transform.position) > clearDistance && !myBody.isVisible)
        {
            Destroy(ob);
            ind = 1;
        }
        if (Vector3.Distance(transform.position, AIContoller.manager.player.transform.position) < clearDistance && !myBody.isVisible && ind == 1)
        {
            ob = Instantiate(myRoot, transform.position, Quaternion.identity);
            ind = 0;
        }
    }
}
