/*
 * Runs an untimed mission: a Target entering shows InfoPanel unless Save.save.ind_panel marks a
 * mission as running, StartMission sets that flag and turns on Arrow and CheckpointController, and
 * GetReward4 turns them off, pays money and gem, sets mis4 and resets the player's point count.
 * Unlike the timed missions it has no checkpoint panel or text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mission04 : MonoBehaviour
{

    public GameObject Arrow;
    public GameObject InfoPanel;
    public GameObject RewardPanel;
    public GameObject CheckpointController;
    public GameObject Player;
    public GameObject AudioEffect;

    [Header("Missions")]

    public GameObject Mission4;
    public GameObject Sign4;

    public int money;
    public int gem;


    void Start()
    {
        // A saved mis4 of 1 hides the finished mission and its sign at load.
        if (Save.save.mis4 == 1)
        {
            Mission4.SetActive(false);
            Sign4.SetActive(false);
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
        CheckpointController.SetActive(true);
    }

    public void GetReward4()
    {
        Save.save.ind_panel = false;
        Mission4.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign4.SetActive(false);
        Save.save.money += this.money;
        Save.save.gem += gem;
        Save.save.mis4 = 1;
        Save.save.mission_int++;
        Save.save.slid();
        // Points go back to zero for the next mission.
        Player.GetComponent<Point>().point = 0;
        Save.save.plus_money_gem();

    }
}
