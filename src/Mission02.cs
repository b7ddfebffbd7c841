/*
 * Runs a timed mission: StartMission marks a mission as running in Save.save and starts the
 * countdown in i, Update lowers it each frame and shows its whole seconds, the run stops when the
 * player's point count reaches point, and TimeOut ends it when i reaches zero. GetReward2
 * separately pays money and gem and records the mission as done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Mission02 : MonoBehaviour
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
    public GameObject Mission2;
    public GameObject Sign2;
    public int money;
    public int gem;

    public Text text;
    /// <summary>
    /// Seconds left in the run while ind is true.
    /// </summary>
    public float i;
    public GameObject Timepanel;
    float startTime;
    public bool ind;
    public int k;


    void Start()
    {
        source = GetComponent<AudioSource>();

        if (Save.save.mis2 == 1)
        {
            Mission2.SetActive(false);
            Sign2.SetActive(false);
        }
        // startTime keeps the inspector value of i, the full countdown restored after success or
        // timeout.
        startTime = i;
    }


    void Update()
    {
         // The cast truncates, so 9.7 seconds shows as 9; the text is refreshed even while no run
         // is active.
         k = (int)i;
         text.text = k.ToString();

            if (ind==true)
            {
                i -= Time.deltaTime;
                text.enabled = true;
                // Reaching the target point count stops the countdown and restores i but pays
                // nothing; GetReward2 still has to be called for the reward.
                if (Player.GetComponent<Point>().point == point)
                {
                    ind = false;
                    i = startTime;
                    text.enabled = false;
                    text.color = Color.white;
                    source.enabled = false;

                }
                // Resetting i first keeps the next run at full length, since TimeOut itself does
                // not touch i.
                if (i <= 0f)
                {
                    i = startTime;
                    TimeOut();
                }
                // In the last ten seconds the text turns red and this object's AudioSource is
                // enabled, unless a success or timeout above has just ended the run.
                if (ind && i <= 10f)
                {

                    text.color = Color.red;
                    source.enabled = true;
                }
            }
    }

    /// <summary>
    /// Ends a failed run: it clears ind_panel, hides the guidance objects and resets points like
    /// GetReward2, but leaves mis2 unset and Mission2 active so the mission can be started again.
    /// </summary>
    void TimeOut()
    {
        Timepanel.SetActive(true);
        // The coroutine hides Timepanel two seconds later, while the rest of this method runs at
        // once.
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
        Player.GetComponent<Point>().point = 0;
        AudioControl.sound.End_mission();
    }
    IEnumerator HideTimepanel()
    {
        yield return new WaitForSeconds(2f);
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
        // ind starts the countdown that Update runs each frame.
        ind = true;
    }

    public void GetReward2()
    {
        Save.save.ind_panel = false;
        Mission2.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign2.SetActive(false);
        Save.save.money += this.money;
        Save.save.gem += gem;
        Save.save.mis2 = 1;
        Save.save.mission_int++;
        Save.save.slid();
        Player.GetComponent<Point>().point = 0;
        Save.save.plus_money_gem();
    }
}
