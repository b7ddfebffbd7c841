using UnityEngine;

/// <summary>
/// Empty component. Code added to Start or Update affects every object carrying it.
/// </summary>
public class CallCarPanel : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
