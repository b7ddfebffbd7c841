using UnityEngine;

/// <summary>
/// Keeps whether a game is saved, as the "saved" key in PlayerPrefs.
/// </summary>
public class SaveSystem : MonoBehaviour
{
    public static SaveSystem instance;

    void Awake()
    {
        instance = this;
    }

    public void setSaved(bool saved)
    {
        PlayerPrefs.SetInt("saved", saved ? 1 : 0);
        PlayerPrefs.Save();
    }
}
