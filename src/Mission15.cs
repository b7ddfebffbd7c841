/*
 * Shows this mission's info panel on a "Target" trigger while Save.save.ind_panel is false.
 * StartMission sets that flag, which blocks the other missions' panels, and turns on the arrow and
 * checkpoint objects. There is no countdown, so GetReward15 is the only exit: it pays money and
 * gems, sets mis15 to 1 and resets the player's point count.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mission15 : MonoBehaviour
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

    public GameObject Mission015;

    public GameObject Sign15;
    public int money;
    public int gem;

    void Start()
    {
        // A saved mis15 of 1 keeps the mission object and sign hidden after loading.
        if (Save.save.mis15 == 1)
        {
            Mission015.SetActive(false);
            Sign15.SetActive(false);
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
    public void GetReward15()
    {

        // Clearing the shared flag lets other missions' info panels open again.
        Save.save.ind_panel = false;
        Mission015.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign15.SetActive(false);



        Save.save.money += money;
        Save.save.gem += gem;
        Save.save.mis15 = 1;
        Save.save.mission_int++;
        Save.save.slid();

        Player.GetComponent<Point>().point = 0;

        Save.save.plus_money_gem();



    }

}
