/*
 * Toggles between two camera behaviours on the same object, showing the jump object with
 * PlayerCamera and the horse panel with PlayerCamera1.
 */
using UnityEngine;

public class ChangeCamera : MonoBehaviour
{
    PlayerCamera cam;
    PlayerCamera1 cam2;
    /// <summary>
    /// True while PlayerCamera1 is the enabled view.
    /// </summary>
    bool change;
    public GameObject jump;
    public GameObject horsepanel;
    // Start is called before the first frame update
    void Start()
    {
        cam = GetComponent<PlayerCamera>();
        cam.enabled = true;
        cam2 = GetComponent<PlayerCamera1>();
        cam2.enabled = false;
        change = false;

        jump.SetActive(true);
        horsepanel.SetActive(false);
    }

    /// <summary>
    /// Each call switches to the view that is not current, so repeated calls alternate.
    /// </summary>
    public void Change()
    {
        if (!change)
        {
            ToHorseCamera();
        }
        else if (change)
        {
            ToPlayerCamera();
        }
    }

    void ToHorseCamera()
    {
        cam.enabled = false;
        cam2.enabled = true;
        jump.SetActive(false);
        horsepanel.SetActive(true);
        change = true;
    }

    void ToPlayerCamera()
    {
        cam.enabled = true;
        cam2.enabled = false;
        jump.SetActive(true);
        horsepanel.SetActive(false);
        change = false;
    }
}
