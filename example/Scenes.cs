using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes, "Menu" and "scene2", as the Unity scenes hold them: for each
/// GameObject, Text or Image field of a component, an object named after the field, wired as the
/// Inspector would and in its start state. An object made for a component is its child, so the
/// panels of GameManager stay with it across loads.
/// </summary>
public static class Scenes
{
    // The objects that start shown; every other panel starts hidden.
    static readonly HashSet<string> shown = new HashSet<string> {
        "MainMenu", "Loading", "GamePanel", "scope", "lvlpl1", "tutorialPl", "ONc", "OFF", "HIGHc", "LOW", "MEDIUM",
        "Weaponpl1", "M4clock", "dsr1lock", "MW3lock", "M4cbuy", "ds1buy", "mw3buy", "LockedIMages", "Crosshair" };

    // Loads Menu and runs its first frame, as the player starts the game.
    public static void Start()
    {
        Host.buildScene = Build;
        SceneManager.LoadScene("Menu");
        Host.Frame();
    }

    public static void Build(string scene)
    {
        if (scene == "Menu")
        {
            Menu();
        }
        else if (scene == "scene2")
        {
            Level();
        }
    }

    static void Menu()
    {
        GameManager game = GameManager.Instance;
        if (game == null || !Host.objects.Contains(game.gameObject))
        {
            GameObject canvas = new GameObject("GameManager");
            game = Wire(canvas.AddComponent<GameManager>());
            canvas.AddComponent<AdsManager>();
            Wire(canvas.AddComponent<Tutorial>(), ("tutorial", game.tutorialPl));
            Wire(canvas.AddComponent<imageTile>());
        }
        Wire(new GameObject("GUIManager").AddComponent<GUIManager>(), ("Mainmnu", game.MainMenu),
            ("levelpnel", game.LevelPanel), ("OPtpl", game.settingpanel), ("quitpl", game.QuitPanel));
        UNLOCKLevel unlock = Wire(new GameObject("UNLOCKLevel").AddComponent<UNLOCKLevel>());
        unlock.LockedIMages = Many(unlock, "LockedIMages", 24);
        unlock.PointerImages = Many(unlock, "PointerImages", 24);
        new GameObject("LoadingOff").AddComponent<LoadingOff>();
    }

    static void Level()
    {
        new GameObject("Player").tag = "Player";
        LevelManager level = Wire(new GameObject("LevelManager").AddComponent<LevelManager>(), ("scope", GameManager.Instance.scope));
        level.levels = Many(level, "levels", 24);
        for (int i = 0; i < 24; i++)
        {
            level.levels[i].AddComponent<SetPlayerPos>();
            level.levels[i].transform.position = new Vector3(10 * (i + 1), 0, 0);
        }
        MoveObject bottle = new GameObject("bottle").AddComponent<MoveObject>();
        bottle.waypoints = Many(bottle, "waypoints", 3);
        bottle.waypoints[0].transform.position = new Vector3(4, 0, 0);
        bottle.waypoints[1].transform.position = new Vector3(4, 4, 0);
        bottle.waypoints[2].transform.position = new Vector3(0, 4, 0);
        bottle.speed = 2f;
        bottle.minDist = 0.1f;
        new GameObject("wheel").AddComponent<rotatObject>().speed = 90;
    }

    // Gives each GameObject, Text or Image field the shared object of its name, or a new child
    // object named after the field; Text and Image objects start shown.
    static T Wire<T>(T component, params (string field, GameObject shared)[] sharedObjects) where T : Component
    {
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
        {
            Type type = field.FieldType;
            if (type == typeof(GameObject) || type == typeof(Text) || type == typeof(Image))
            {
                GameObject gameObject = sharedObjects.FirstOrDefault(pair => pair.field == field.Name).shared
                    ?? Make(component, field.Name, type != typeof(GameObject) || shown.Contains(field.Name));
                field.SetValue(component, type == typeof(Text) ? gameObject.AddComponent<Text>()
                    : type == typeof(Image) ? gameObject.AddComponent<Image>() : (object)gameObject);
            }
        }
        return component;
    }

    static GameObject[] Many(Component owner, string field, int count)
    {
        return Enumerable.Range(0, count).Select(i => Make(owner, field + "[" + i + "]", shown.Contains(field))).ToArray();
    }

    static GameObject Make(Component owner, string name, bool active)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = owner.transform;
        gameObject.SetActive(active);
        return gameObject;
    }

    // Calls the public method of that name on the live component that has it, as a UI button's
    // OnClick does; false when none has it.
    public static bool Click(string handler)
    {
        foreach (MonoBehaviour component in Host.objects.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().ToArray())
        {
            MethodInfo method = component.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(component, null);
                return true;
            }
        }
        return false;
    }
}
