/*
 * Runs a mission with a rising timer: StartMission shows the slider, sets its Animator's slid bool
 * and starts i counting up, Update turns on this object's AudioSource as a warning from 8 seconds
 * and calls TimeOut at 12, and the run stops when the player's point count reaches Point.
 * Animsetbool triggers zero i from outside, restarting the window.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Mission03 : MonoBehaviour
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

    public GameObject Mission3;
    public GameObject Sign3;

    public int money;
    public int gem;

    /// <summary>
    /// Seconds elapsed in the current run; other scripts may reset it to zero.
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

        if (Save.save.mis3 == 1)
        {
            Mission3.SetActive(false);
            Sign3.SetActive(false);
        }
    }


    void Update()
    {
        if (ind == true)
        {
            i += Time.deltaTime;
            // Success clears i and hides the slider, so the later 8 and 12 second checks do not
            // fire this frame.
            if (Player.GetComponent<Point>().point == Point) 
            {
                ind = false;
                i = 0f;
                slider.SetActive(false);
                source.enabled = false;

            }
            // Example: at 12.01 seconds i goes back to 0 before TimeOut, so the 8-second check
            // below stays silent.
            if (i >= 12f)
            {
                i = 0;
                TimeOut();
            }
            if (i >= 8f)
            {
             
                source.enabled = true;
            }


        }
        // These checks run even while ind is false, when i no longer advances, so they act only on
        // a value left or set from elsewhere.
        if (i >= 12f)
        {
            i = 0;
            TimeOut();
        }
        if (i >= 8f)
        {
           
            source.enabled = true;
        }



    }


    /// <summary>
    /// Ends a failed run: clears ind_panel, hides the slider and guidance objects and resets
    /// points, but leaves mis3 unset so the mission can be started again.
    /// </summary>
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

    public void GetReward3()
    {
        Save.save.ind_panel = false;
        Mission3.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign3.SetActive(false);
        Save.save.money += this.money;
        Save.save.gem += gem;
        Save.save.mis3 = 1;
        Save.save.mission_int++;
        Save.save.slid();
        Player.GetComponent<Point>().point = 0;
        Save.save.plus_money_gem();

    }
}
