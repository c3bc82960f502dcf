using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the host's part: loads Menu, then reads the player's actions from standard input, one a
/// line (a handler's name, "key Escape", "key Delete" or "wait S"), runs a frame after each and
/// prints what came on (+name), what went off (-name), each Text whose text changed and where a
/// shown object moved or turned.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Dictionary<GameObject, (bool, string, string)> before = Snapshot();
        Scenes.Start();
        Changes(before);
        string line;
        while (!Host.quit && (line = Console.ReadLine()) != null)
        {
            before = Snapshot();
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            KeyCode key;
            float seconds;
            if (words.Length == 2 && words[0] == "key" && Enum.TryParse(words[1], out key))
            {
                Host.Press(key);
            }
            else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
            {
                for (int frame = 1; frame < seconds * 60; frame++)
                {
                    Host.Frame();
                }
            }
            else if (words.Length != 1 || !Scenes.Click(words[0]))
            {
                Console.WriteLine("unknown: " + line);
                continue;
            }
            Host.Frame();
            Changes(before);
        }
    }

    static Dictionary<GameObject, (bool, string, string)> Snapshot()
    {
        return Host.objects.ToDictionary(gameObject => gameObject, State);
    }

    static (bool active, string text, string place) State(GameObject gameObject)
    {
        return (gameObject.activeSelf, Text(gameObject), Place(gameObject.transform.position, gameObject.transform.eulerAngles));
    }

    static string Text(GameObject gameObject)
    {
        Text text = gameObject.components.OfType<Text>().FirstOrDefault();
        return text == null ? "" : text.text;
    }

    static string Place(Vector3 position, Vector3 turn)
    {
        return "at " + position + ", turned " + turn;
    }

    // Prints what came on or went off, each text that changed, and where a shown object moved or
    // turned.
    static void Changes(Dictionary<GameObject, (bool active, string text, string place)> before)
    {
        foreach (var old in before.Where(pair => pair.Value.active && !Host.objects.Contains(pair.Key)))
        {
            Console.WriteLine("-" + old.Key.name);
        }
        foreach (GameObject gameObject in Host.objects)
        {
            (bool active, string text, string place) old, now = State(gameObject);
            if (!before.TryGetValue(gameObject, out old))
            {
                old = (false, "", Place(new Vector3(), new Vector3()));
            }
            if (old.active != now.active)
            {
                Console.WriteLine((now.active ? "+" : "-") + gameObject.name);
            }
            if (old.text != now.text)
            {
                Console.WriteLine(gameObject.name + ": " + now.text);
            }
            if (now.active && old.place != now.place)
            {
                Console.WriteLine(gameObject.name + " " + now.place);
            }
        }
    }
}
