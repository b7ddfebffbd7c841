/*
 * Once AIContoller.manager.player exists and aa is true, spawns a copy of myRoot at qd's position
 * the first time the player comes within 20 units of qd.
 */
using UnityEngine;

public class inter : MonoBehaviour
{
    public GameObject myRoot;
    public bool aa;
    public GameObject qd;
    public bool bb = true;
    void Start()
    {
        
    }

    void Update()
    {
        // Skips all work until the manager holds a player, which avoids reading the position of a
        // missing object.
        if (!AIContoller.manager.player)
        {
            return;
        }

        if (aa == true)
        {
            if (Vector3.Distance(qd.transform.position, AIContoller.manager.player.transform.position) < 20)
            {
                // The loop body sets bb to false, so it runs at most once, and later frames spawn
                // nothing unless bb is set back to true.
                while (bb == true)
                {
                    Debug.Log("aaaaaaaaaaa");
                    Instantiate(myRoot, qd.transform.position, Quaternion.identity);
                    bb = false;
                }
            }
        }
    }
}
