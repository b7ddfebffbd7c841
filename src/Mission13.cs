/*
 * Runs a checkpoint mission timed by counting up. StartMission shows the slider object, sets the
 * animator's "slid" flag, claims Save.save.ind_panel and turns on the checkpoint guidance, and
 * Update adds elapsed time to i. When the player's Point count equals Point, the timer stops. From
 * 8 seconds on, the AudioSource on this object is enabled as a warning, and at 12 seconds TimeOut
 * ends the run. GetReward13 pays out, sets mis13 to 1 and clears the shared panel flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Mission13 : MonoBehaviour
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

    public GameObject Mission013;

    public GameObject Sign13;
    public int money;
    public int gem;
    /// <summary>
    /// Reset to 0 after success or timeout, so each later attempt counts from zero.
    /// </summary>
    public float i;
    public GameObject Timepanel;
    public bool ind;

    public GameObject slider;
    public Animator anim;
    public int Point;

    void Start()
    {
        source = GetComponent<AudioSource>();
        if (Save.save.mis13 == 1)
        {
            Mission013.SetActive(false);
            Sign13.SetActive(false);
        }


    }

    void Update()
    {
        if (ind)
        {
            // Example: after 8 s the warning sound turns on, and at 12 s TimeOut runs and i goes
            // back to 0.
            i = i + Time.deltaTime;
            if (Player.GetComponent<Point>().point == Point)
            {
                ind = false;
                i = 0;
                slider.SetActive(false);
                source.enabled = false;
            }
            // Checked after the success test, which has already set i to 0, so a success on the
            // same frame never also times out.
            if (i >= 12)
            {
                i = 0;
                TimeOut();
            }
            if (i >= 8)
            {

                source.enabled = true;
            }

        }
        // These checks run every frame even when ind is false. They only act if i holds 8 or more
        // at this point, such as a value written to the public field from outside.
        if (i >= 12)
        {
            i = 0;
            TimeOut();
        }
        if (i >= 8)
        {

            source.enabled = true;
        }

    }
    void TimeOut()
    {
        Timepanel.SetActive(true);
        StartCoroutine(HideTimepanel());

        source.enabled = false;
        ind = false;
        slider.SetActive(false);
        Save.save.ind_panel = false;
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        CheckpointController.SetActive(false);
        // Clearing the player's count makes a retry start from zero checkpoints.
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
        slider.SetActive(true);
        anim.SetBool("slid", true);
        Save.save.ind_panel = true;

        InfoPanel.SetActive(false);
        Arrow.SetActive(true);
        CheckpointPanel.SetActive(true);
        CheckpointText.SetActive(true);
        CheckpointController.SetActive(true);
        ind = true;

    }
    public void GetReward13()
    {

        Save.save.ind_panel = false;
        Mission013.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign13.SetActive(false);



        // The payout uses the inspector values of money and gem before the saved mission counter
        // is advanced.
        Save.save.money += money;
        Save.save.gem += gem;
        Save.save.mis13 = 1;
        Save.save.mission_int++;
        Save.save.slid();

        Player.GetComponent<Point>().point = 0;

        Save.save.plus_money_gem();



    }

}
