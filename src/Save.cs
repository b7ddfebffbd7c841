using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Money, gems, mission progress and bought vehicles. Everything but ind_panel is read from
/// PlayerPrefs in Awake and written back by slid, plus_money_gem, plus_gem and when destroyed;
/// money, gems and the mission count are shown on the Texts and slider each frame.
/// </summary>
public class Save : MonoBehaviour
{
    public static Save save;

    public int money;
    public int gem;
    public int mission_int;
    public int mis1, mis2, mis3, mis4, mis5, mis6, mis7, mis8, mis9, mis10, mis11, mis12, mis13, mis14, mis15;
    // Owned vehicles: ind1 moto, ind2 and ind3 cars, ind4 the aircraft.
    public int ind1, ind2, ind3, ind4;
    // True while a mission runs; not saved, so a new session starts with none running.
    public bool ind_panel;

    public Text money_text;
    public Text gem_text;
    public Slider slider;

    void Awake()
    {
        save = this;
        money = PlayerPrefs.GetInt("money");
        gem = PlayerPrefs.GetInt("gem");
        mission_int = PlayerPrefs.GetInt("mission_int");
        mis1 = PlayerPrefs.GetInt("mis1");
        mis2 = PlayerPrefs.GetInt("mis2");
        mis3 = PlayerPrefs.GetInt("mis3");
        mis4 = PlayerPrefs.GetInt("mis4");
        mis5 = PlayerPrefs.GetInt("mis5");
        mis6 = PlayerPrefs.GetInt("mis6");
        mis7 = PlayerPrefs.GetInt("mis7");
        mis8 = PlayerPrefs.GetInt("mis8");
        mis9 = PlayerPrefs.GetInt("mis9");
        mis10 = PlayerPrefs.GetInt("mis10");
        mis11 = PlayerPrefs.GetInt("mis11");
        mis12 = PlayerPrefs.GetInt("mis12");
        mis13 = PlayerPrefs.GetInt("mis13");
        mis14 = PlayerPrefs.GetInt("mis14");
        mis15 = PlayerPrefs.GetInt("mis15");
        ind1 = PlayerPrefs.GetInt("ind1");
        ind2 = PlayerPrefs.GetInt("ind2");
        ind3 = PlayerPrefs.GetInt("ind3");
        ind4 = PlayerPrefs.GetInt("ind4");
    }

    void Update()
    {
        money_text.text = money + "";
        gem_text.text = gem + "";
        slider.value = mission_int;
    }

    /// <summary>
    /// Moves the mission progress slider to the number of missions done.
    /// </summary>
    public void slid()
    {
        slider.value = mission_int;
        save_all();
    }

    public void plus_money_gem()
    {
        money_text.text = money + "";
        gem_text.text = gem + "";
        save_all();
    }

    /// <summary>
    /// Callers raise gem first; this shows and keeps the new count.
    /// </summary>
    public void plus_gem()
    {
        gem_text.text = gem + "";
        save_all();
    }

    void OnDestroy()
    {
        save_all();
    }

    void save_all()
    {
        PlayerPrefs.SetInt("money", money);
        PlayerPrefs.SetInt("gem", gem);
        PlayerPrefs.SetInt("mission_int", mission_int);
        PlayerPrefs.SetInt("mis1", mis1);
        PlayerPrefs.SetInt("mis2", mis2);
        PlayerPrefs.SetInt("mis3", mis3);
        PlayerPrefs.SetInt("mis4", mis4);
        PlayerPrefs.SetInt("mis5", mis5);
        PlayerPrefs.SetInt("mis6", mis6);
        PlayerPrefs.SetInt("mis7", mis7);
        PlayerPrefs.SetInt("mis8", mis8);
        PlayerPrefs.SetInt("mis9", mis9);
        PlayerPrefs.SetInt("mis10", mis10);
        PlayerPrefs.SetInt("mis11", mis11);
        PlayerPrefs.SetInt("mis12", mis12);
        PlayerPrefs.SetInt("mis13", mis13);
        PlayerPrefs.SetInt("mis14", mis14);
        PlayerPrefs.SetInt("mis15", mis15);
        PlayerPrefs.SetInt("ind1", ind1);
        PlayerPrefs.SetInt("ind2", ind2);
        PlayerPrefs.SetInt("ind3", ind3);
        PlayerPrefs.SetInt("ind4", ind4);
        PlayerPrefs.Save();
    }
}
