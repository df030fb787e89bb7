using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: builds each scene's objects, routes typed clicks, runs frames.
/// </summary>
public static class Host
{
    /// <summary>
    /// The objects of the scene built last, keyed by their path in it, such as "Sage/Minus".
    /// </summary>
    private static Dictionary<string, GameObject> objects;
    private static string built;

    public static void Main()
    {
        Console.WriteLine(Load("Main"));
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Click(line));
        }
    }

    /// <summary>
    /// Loads the scene anew and runs its first frame.
    /// </summary>
    public static string Load(string sceneName)
    {
        SceneManager.LoadScene(sceneName);
        built = null;
        Frame();
        return Show();
    }

    /// <summary>
    /// Sends "object method [argument]" to the object, then runs a frame.
    /// </summary>
    public static string Click(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Try(() => objects[words[0]].SendMessage(words[1], words.ElementAtOrDefault(2)));
        Frame();
        return Show();
    }

    /// <summary>
    /// Runs Update on all objects, first building the scene a script has loaded, until none loads
    /// another.
    /// </summary>
    public static void Frame()
    {
        do
        {
            if (built != SceneManager.GetActiveScene().name)
            {
                Build(SceneManager.GetActiveScene().name);
            }
            foreach (GameObject o in objects.Values)
            {
                Try(() => o.SendMessage("Update"));
            }
        }
        while (built != SceneManager.GetActiveScene().name);
    }

    private static void Build(string sceneName)
    {
        built = sceneName;
        objects = new Dictionary<string, GameObject>();
        if (sceneName == "Main")
        {
            foreach (Players.Character c in Players.types)
            {
                Add(c.name, null).AddComponent<SetUsed>();
            }
            Add("Play", null).AddComponent<ButtonEvent>();
        }
        else if (sceneName == "State")
        {
            foreach (Players.Character c in Players.types)
            {
                GameObject panel = Add(c.name, null);
                GameObject pv = Add("PV", panel);
                pv.AddComponent<Text>();
                pv.AddComponent<TextPlayers>();
                Add("Minus", panel).AddComponent<Minus>();
                Add("Plus", panel).AddComponent<Plus>();
            }
        }
        else if (sceneName == "Revive")
        {
            Add("Revive", null).AddComponent<Revive>();
        }
        else if (sceneName == "SGameOver")
        {
            Add("GameOver", null).AddComponent<GameOver>();
        }
        foreach (GameObject o in objects.Values)
        {
            Try(() => o.SendMessage("Start"));
        }
    }

    private static GameObject Add(string name, GameObject parent)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent?.transform;
        objects.Add(parent == null ? name : parent.name + "/" + name, o);
        return o;
    }

    /// <summary>
    /// Prints what a script throws and goes on, as Unity does.
    /// </summary>
    private static void Try(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }

    /// <summary>
    /// The scene's name, then each Text with its character.
    /// </summary>
    private static string Show()
    {
        IEnumerable<string> texts = objects.Values.Select(o => o.GetComponent<Text>()).Where(t => t != null)
            .Select(t => t.transform.parent.name + " " + t.text);
        return (built + ": " + string.Join(" | ", texts)).TrimEnd();
    }
}
