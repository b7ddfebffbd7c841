/*
 * Switches between three audio objects, for on-foot, vehicle and mission play, reached through the
 * static sound set in Start. Mission audio has priority: while it is active, the vehicle calls
 * silence the other two instead of switching. End_mission picks on-foot or vehicle audio depending
 * on whether the PlayerCamera is enabled.
 */
using UnityEngine;

public class AudioControl : MonoBehaviour {

    public static AudioControl sound;

    public GameObject Audio_player;
    public GameObject Audio_vehicle;
    public GameObject Audio_mission;
    public GameObject Main_camera;

	// Use this for initialization
	void Start () {
        sound = this;
	}
    public void Start_mission()
    {
        Audio_player.SetActive(false);
        Audio_vehicle.SetActive(false);
        Audio_mission.SetActive(true);
    }
    public void End_mission()
    {
        if (Main_camera.GetComponent<PlayerCamera>().enabled)
        {
            Audio_player.SetActive(true);
            Audio_vehicle.SetActive(false);
            Audio_mission.SetActive(false);
        }
        else
        {
            Audio_player.SetActive(false);
            Audio_vehicle.SetActive(true);
            Audio_mission.SetActive(false);
        }
    }
    public void Start_vehicle() {

        if (Audio_mission.activeSelf)
        {
            Audio_player.SetActive(false);
            Audio_vehicle.SetActive(false);
        }
        else
        {
            // The switch is delayed 2.7 seconds and is invoked by name, so it targets the
            // lowercase private start_vehicle below.
            Invoke("start_vehicle", 2.7f); 
        }
    }
    public void End_vehicle() {

        if (Audio_mission.activeSelf)
        {
            Audio_player.SetActive(false);
            Audio_vehicle.SetActive(false);
        }
        else
        {
            // Same pattern, with a 1.5 second delay before end_vehicle brings back on-foot audio.
            Invoke("end_vehicle", 1.5f);
        }
    }
    void start_vehicle()
    {
        Audio_player.SetActive(false);
        Audio_vehicle.SetActive(true);
    }
    void end_vehicle()
    {
        Audio_player.SetActive(true);
        Audio_vehicle.SetActive(false);
    }
}
