/*
 * Pause state toggled by Escape or by UI buttons. Pause freezes game time, mutes audio, hides both
 * main panels, shows the pause canvas, swaps the main camera for a pause camera at the same pose,
 * and calls PlayService.inst.Report_Gem. Continue reverses those steps. Menu and NewGame restore
 * time scale and volume before loading a scene, because both values are global and would otherwise
 * stay at zero in the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;

public class PauseScript : MonoBehaviour
{
    public GameObject Main_panel1;
    public GameObject Main_panel2;
    public GameObject Pause_canvas;
    public GameObject MainCamera;
    public GameObject PauseCamera;

    /// <summary>
    /// Decides whether Escape calls Continue or Pause, and those methods keep it current when
    /// buttons call them.
    /// </summary>
    private bool pauseEnabled;

    void Start()
    {
        Pause_canvas.SetActive(false);
        PauseCamera.SetActive(false);
        pauseEnabled = false;
    }

    void Update()
    {
        if (Input.GetKeyDown("escape"))
        {
            if (pauseEnabled)
            {
                Continue();
            }
            else if (!pauseEnabled)
            {
                Pause();
            }
        }
    }

    public void Pause()
    {
        MainCamera.SetActive(false);
        Time.timeScale = 0;
        AudioListener.volume = 0;
        Pause_canvas.SetActive(true);
        Main_panel1.SetActive(false);
        Main_panel2.SetActive(false);
        pauseEnabled = true;
        PauseCamera.SetActive(true);
        // Copies the main camera's pose so the pause view shows the same framing the player last
        // saw.
        PauseCamera.transform.position = MainCamera.transform.position;
        PauseCamera.transform.rotation = MainCamera.transform.rotation;
        PlayService.inst.Report_Gem();
    }

    public void Continue()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Pause_canvas.SetActive(false);
        Main_panel1.SetActive(true);
        Main_panel2.SetActive(true);
        pauseEnabled = false;
        PauseCamera.SetActive(false);
        MainCamera.SetActive(true);
    }

    public void Menu()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        SceneManager.LoadScene("ToMenu");
    }

    public void NewGame()
    {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        SceneManager.LoadScene("ToHome");
    }

    //----------------------Google Play------------------------------
    public void Show_leaderboard()
    {
        Social.ShowLeaderboardUI();
    }

    public void Show_achievements()
    {
        Social.ShowAchievementsUI();
    }
    //----------------------Google Play------------------------------
}
