/*
 * Raises the CheckpointActivated delegate when a Target-tagged collider enters, but only while
 * this object itself carries the checkpoint tag.
 */
using UnityEngine;
using System;

public class Checkpoint : MonoBehaviour
{
    public Action CheckpointActivated;
    void Start()
    {
    }


    void Update()
    {
    }

    void OnTriggerEnter(Collider col)
    {
        if (gameObject.tag == "checkpoint" && col.gameObject.tag == "Target")
        {
            Debug.Log("Activate");
            Debug.Log(CheckpointActivated);
            if (CheckpointActivated != null)
            {
                CheckpointActivated();
            } 
        }
    }
    /// <summary>
    /// Raises the same delegate without a collision; nothing happens when no handler is subscribed.
    /// </summary>
    public void goal()
    {
        if (CheckpointActivated != null)
        {
            CheckpointActivated();
        }
    }
}
