using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

/// <summary>
/// Streams OpenScene in additively while something is inside this trigger and unloads it once the
/// last collider leaves.
/// </summary>
public class AdditiveLoad : MonoBehaviour {
	public string OpenScene;

	private bool loaded = false;
	private List<string> scenesToUnload = new List<string>();
	private int inside = 0;

	
	// Use this for initialization
	void Start () {
		loaded = false;
	}
	
	// Update is called once per frame
	void Update () {
	// An exit only queues the name. The unload runs here on the next frame, and the list is
	// emptied so each queued name unloads once.
	if(scenesToUnload.Count>0){
		foreach(string s in scenesToUnload) {
			SceneManager.UnloadSceneAsync(s);
		}
		scenesToUnload.Clear();
	}
}
	
	void OnTriggerEnter(Collider col)  {
		inside++;
		// The flag stops repeated entries from loading the scene again until an exit clears it.
		if (!loaded) {
			loaded = true;
			SceneManager.LoadSceneAsync(OpenScene, LoadSceneMode.Additive);
		}
	}
	
	void OnTriggerExit(Collider col) {
		// The scene stays while another collider is still inside.
		if (--inside > 0) return;
		loaded = false;
	scenesToUnload.Add(OpenScene);
	}
}
