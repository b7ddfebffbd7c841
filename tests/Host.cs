using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one process-wide player, so tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests' part as Unity's host: it builds the objects a scene would hold, runs frames, sends
/// contacts and presses buttons. Each test has its own PlayerPrefs file and ends by quitting.
/// </summary>
public abstract class Host : IDisposable
{
    protected readonly string prefs = Path.Combine(Directory.CreateTempSubdirectory("prefs-").FullName, "prefs.txt");

    protected Host()
    {
        Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
    }

    public void Dispose()
    {
        PlayerLoop.Quit();
        Directory.Delete(Path.GetDirectoryName(prefs), true);
    }

    protected static GameObject Make(string name = "obj", string tag = "Untagged", bool active = true)
    {
        GameObject go = new GameObject(name) { tag = tag };
        go.SetActive(active);
        return go;
    }

    /// <summary>Gives each unset inspector field of the script a new object: hidden GameObjects with an AudioSource, and components on their own objects.</summary>
    protected static T Fill<T>(T script) where T : Component
    {
        foreach (FieldInfo f in script.GetType().GetFields())
        {
            if (f.IsStatic || f.GetValue(script) != null) continue;
            if (f.FieldType == typeof(GameObject))
            {
                GameObject go = Make(f.Name, active: false);
                go.AddComponent<AudioSource>();
                f.SetValue(script, go);
            }
            else if (typeof(Transform) == f.FieldType)
                f.SetValue(script, Make(f.Name).transform);
            else if (typeof(Component).IsAssignableFrom(f.FieldType))
                f.SetValue(script, Make(f.Name).AddComponent(f.FieldType));
        }
        return script;
    }

    protected static T Add<T>(string tag = "Untagged") where T : Component
    {
        return Fill(Make(typeof(T).Name, tag).AddComponent<T>());
    }

    /// <summary>The shared objects every city scene holds.</summary>
    protected static Save City(int money = 0)
    {
        Save save = Add<Save>();
        save.money += money;
        Make("Ad").AddComponent<Ad>();
        Make("PlayService").AddComponent<PlayService>();
        Make("SaveSystem").AddComponent<SaveSystem>();
        Frames(1);
        return save;
    }

    protected static GameObject Player(string tag = "Target")
    {
        GameObject player = Make("Player", tag);
        Fill(player.AddComponent<Point>());
        return player;
    }

    /// <summary>A Target player that the traffic and crowd manager follows.</summary>
    protected static GameObject ManagedPlayer()
    {
        GameObject player = Player();
        Make("AI").AddComponent<AIContoller>().player = player;
        return player;
    }

    protected static void Frames(int count, float seconds = 0.1f, params string[] keys)
    {
        for (int i = 0; i < count; i++) PlayerLoop.Frame(seconds, keys);
    }

    protected static void Send(GameObject trigger, GameObject other, string message = "OnTriggerEnter")
    {
        trigger.SendMessage(message, other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>());
    }
}

/// <summary>Put on an object the scripts copy, it counts the live copies and keeps the newest.</summary>
public class Spawned : MonoBehaviour
{
    public static int live;
    public static Spawned last;

    void Awake()
    {
        live++;
        last = this;
    }

    void OnDestroy()
    {
        live--;
    }
}
