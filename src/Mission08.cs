/*
 * Controls mission 8. Entering the trigger shows its info panel only while no mission is active.
 * StartMission activates the arrow, checkpoint panel, text and controller. GetReward8 reverses
 * that, adds the Inspector amounts to the saved money and gems, and sets mis8 so the mission stays
 * closed afterwards.
 */
using UnityEngine;


public class Mission08 : MonoBehaviour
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
    public GameObject Mission8;
    public GameObject Sign8;
    public int money , gem ;

    void Start()
    {

        // Checked once at startup; a claimed mission 8 is removed from the scene along with its
        // sign.
        if (Save.save.mis8 == 1) {
            Mission8.SetActive(false);
            Sign8.SetActive(false);
        }
    }



    void OnTriggerEnter(Collider col)
    {
       if (col.gameObject.tag == "Target" && Save.save.ind_panel == false) {
         InfoPanel.SetActive(true);
        }
    }

    void OnTriggerExit(Collider col)
    {
       if (col.gameObject.tag == "Target") {
         InfoPanel.SetActive(false);

        }
    }

    public void StartMission () {
        // Set first so that no trigger reopens an info panel while this mission's checkpoints are
        // active.
        Save.save.ind_panel = true;
        InfoPanel.SetActive(false);
        Arrow.SetActive(true);
        CheckpointPanel.SetActive(true);
        CheckpointText.SetActive(true);
        CheckpointController.SetActive(true);

    }

    public void GetReward8 () {
        Save.save.ind_panel = false;
        Mission8.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign8.SetActive(false);

        Save.save.money += money;
        Save.save.gem += gem;
        Save.save.mis8 = 1;
        Save.save.mission_int = Save.save.mission_int + 1;
        Save.save.slid();

        // Sets the player's checkpoint tally back to zero after the payout is recorded.
        Player.GetComponent<Point>().point = 0;
        Save.save.plus_money_gem();


    }
}
