/*
 * Runs the first mission through the shared Save.save state: a Target entering shows InfoPanel
 * unless ind_panel marks a mission as running, StartMission sets that flag and turns on the
 * guidance objects, and GetReward1 turns them off, pays money and gem, and records the mission as
 * done.
 */
using UnityEngine;

public class Mission01 : MonoBehaviour
{

    public GameObject Arrow;
    public GameObject InfoPanel;
    public GameObject CheckpointPanel;
    public GameObject CheckpointText;
    public GameObject RewardPanel;
    public GameObject CheckpointController;
    public GameObject Player;
    public GameObject AudioEffect;

    [Header("Missions")]
    public GameObject Mission1;
    public GameObject Sign1;


    public int money;
    public int gem;
    void Start()
    {
       // mis1 equal to 1 means the mission was completed earlier, so its object and sign stay
       // hidden.
       if(Save.save.mis1==1)
        {
            Mission1.SetActive(false);
           Sign1.SetActive(false);
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Target" && Save.save.ind_panel == false)
        {
            InfoPanel.SetActive(true);
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.gameObject.tag == "Target")
        {
            InfoPanel.SetActive(false);
        }
    }

    public void StartMission()
    {
        Save.save.ind_panel = true;
        InfoPanel.SetActive(false);
        Arrow.SetActive(true);
        CheckpointPanel.SetActive(true);
        CheckpointText.SetActive(true);
        CheckpointController.SetActive(true);
    }

    public void GetReward1()
    {
        // Clearing ind_panel lets any mission's trigger show its info panel again.
        Save.save.ind_panel = false;
        Mission1.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign1.SetActive(false);
        Save.save.money += this.money;
        Save.save.gem += gem;
        Save.save.mis1 = 1;
        Save.save.mission_int++;
        Save.save.slid();
        // Resetting the player's point count lets the next mission count its checkpoints from
        // zero.
        Player.GetComponent<Point>().point = 0;
        Save.save.plus_money_gem();
    }


}
