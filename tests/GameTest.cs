using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game is singletons and statics, so its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a fresh engine and drives the game as example/ does: handlers, key
/// presses and frames.
/// </summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
    }

    protected static GameManager Game
    {
        get { return GameManager.Instance; }
    }

    // Clicks the handler, as a UI button does, then runs a frame.
    protected static void Click(string handler)
    {
        Assert.True(Scenes.Click(handler), handler);
        Host.Frame();
    }

    protected static void Key(KeyCode key)
    {
        Host.Press(key);
        Host.Frame();
    }

    protected static void Wait(float seconds)
    {
        for (int frame = 0; frame < Math.Ceiling(seconds * 60); frame++)
        {
            Host.Frame();
        }
    }

    // Starts the game and the given level, with the tutorial done unless it is the first play.
    protected static void Play(int level, bool firstPlay = false)
    {
        PlayerPrefs.SetInt("Tutorial", firstPlay ? 0 : 1);
        Scenes.Start();
        Click("Level" + level + "OnClick");
        Click("Startbutton");
    }

    protected static GameObject Find(string name)
    {
        return Host.objects.Find(gameObject => gameObject.name == name);
    }

    protected static string Text(string name)
    {
        return Find(name).components.Find(component => component is Text) is Text text ? text.text : null;
    }

    // Asserts that each of the space-separated objects is shown, or hidden.
    protected static void Seen(string shown, string hidden = "")
    {
        foreach (string name in (shown + " " + hidden).Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            Assert.True(Find(name).activeSelf == shown.Split(' ').Contains(name), name + (Find(name).activeSelf ? " shown" : " hidden"));
        }
    }

    // Sets each object to the other state than the handler must leave it in, clicks the handler,
    // then checks that the shown ones are shown and the hidden ones hidden.
    protected static void Swaps(string handler, string shown, string hidden = "")
    {
        Set(shown, false);
        Set(hidden, true);
        Click(handler);
        Seen(shown, hidden);
    }

    protected static void Set(string names, bool active)
    {
        foreach (string name in names.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            Find(name).SetActive(active);
        }
    }

    // What the action writes to standard output.
    protected static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
