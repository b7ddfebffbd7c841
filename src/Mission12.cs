/*
 * Runs a timed checkpoint mission. A "Target" trigger shows the info panel unless another mission
 * holds Save.save.ind_panel, and StartMission claims that flag and starts a countdown from the
 * inspector value of i. Update ends the run when the player's Point count equals point, or calls
 * TimeOut at zero. From 10 seconds left, the text turns red and the warning sound plays.
 * GetReward12 pays money and gems, sets mis12 to 1 and resets the player's count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Mission12 : MonoBehaviour
{

    public GameObject Arrow;
    public GameObject InfoPanel;
    public GameObject CheckpointPanel;
    public GameObject CheckpointText;
    public GameObject RewardPanel;
    public GameObject CheckpointController;

    public GameObject Player;
    public GameObject AudioEffect;
    AudioSource source;

    [Header("Missions")]

    public int point;

    public GameObject Mission012;

    public GameObject Sign12;
    public int money;
    public int gem;
    public Text text;
    public float i;
    public GameObject Timepanel;
    /// <summary>
    /// Captured from i in Start and written back after success or timeout, so a retry gets the full
    /// time again.
    /// </summary>
    float startTime;
    public bool ind;

    public int k;

    void Start()
    {
        source = GetComponent<AudioSource>();
        // A completed mission stays hidden on later loads because mis12 is saved as 1.
        if (Save.save.mis12 == 1)
        {
            Mission012.SetActive(false);
            Sign12.SetActive(false);
        }
        startTime = i;
    }

    void Update()
    {
        // For example, i = 10.6 shows 10 while the color is still white, and it turns red once i
        // reaches 10.
        k = (int)i;
        text.text = k.ToString();

        if (ind)
        {
            i = i - Time.deltaTime;
            text.enabled = true;
            // Reaching the target count does not grant the reward here; it only stops the timer
            // and the warning.
            if (Player.GetComponent<Point>().point == point)
            {
                ind = false;
                i = startTime;
                text.enabled = false;
                text.color = Color.white;
                source.enabled = false;
            }
            if (i <= 0)
            {

                i = startTime;
                TimeOut();
            }
            // ind is checked again, so a success or timeout above that reset i to a starting time
            // of 10 or less does not turn the text red or start the warning sound.
            if (ind && i <= 10)
            {

                text.color = Color.red;
                source.enabled = true;
            }

        }

    }
    void TimeOut()
    {
        Timepanel.SetActive(true);
        StartCoroutine(HideTimepanel());
        text.color = Color.white;
        source.enabled = false;
        ind = false;
        text.enabled = false;
        Save.save.ind_panel = false;
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        CheckpointController.SetActive(false);
        // Resetting the count means checkpoints passed in the failed attempt do not carry over.
        Player.GetComponent<Point>().point = 0;
        AudioControl.sound.End_mission();


    }

    IEnumerator HideTimepanel()
    {
        yield return new WaitForSeconds(2);
        Timepanel.SetActive(false);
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
        text.enabled = true;
        ind = true;

    }
    public void GetReward12()
    {

        Save.save.ind_panel = false;
        Mission012.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign12.SetActive(false);



        // The payout uses the inspector values of money and gem; mission_int counts one more
        // completed mission.
        Save.save.money += money;
        Save.save.gem += gem;
        Save.save.mis12 = 1;
        Save.save.mission_int++;
        Save.save.slid();

        Player.GetComponent<Point>().point = 0;


        Save.save.plus_money_gem();



    }

}
