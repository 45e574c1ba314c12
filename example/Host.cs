// The host's part: loads one build of the plugin as the mod loader does, then plays frames of the
// game's scene before, in and after a battle. Usage: dotnet run --project example -- <build> [scene]
using System;
using System.Linq;
using System.Reflection;
using BepInEx;
using DiskCardGame;
using UnityEngine;

public static class Host
{
    public static void Main(string[] args)
    {
        // The first argument names the assembly to load and is required; without a second argument
        // the scene is Part1_Cabin.
        Load(args[0], args.Length > 1 ? args[1] : "Part1_Cabin");
        Frames(3);
        Battle(true);
        Frames(3);
        Battle(false);
        Frames(3);
    }

    public static void Load(string build, string scene)
    {
        // Emptied first so that each call, as each test makes, starts without the objects and
        // plugin left by the previous load.
        Scene.Objects.Clear();
        SceneLoader.ActiveSceneName = scene;
        // Picks the first type carrying BepInPlugin; First throws if the build has none.
        var plugin = Assembly.Load(build).GetTypes().First(t => t.GetCustomAttribute<BepInPlugin>() != null);
        Spawn("BepInEx_Manager").AddComponent(plugin);
        Spawn("TurnManager").AddComponent<TurnManager>();
        // The tray is never added to Scene.Objects, so it is neither found nor updated; it serves
        // only as the prefab held in Resources under this path, and Instantiate adds copies named
        // ItemsManager_Part3(Clone) to the scene.
        var tray = new GameObject("ItemsManager_Part3");
        tray.AddComponent<Part3ItemsManager>();
        Resources.Prefabs["prefabs\\items\\ItemsManager_Part3"] = tray;
        Console.WriteLine($"loaded {plugin.FullName} in scene {scene}");
    }

    static GameObject Spawn(string name)
    {
        var o = new GameObject(name);
        Scene.Objects.Add(o);
        return o;
    }

    public static void Battle(bool on)
    {
        if (on)
        {
            Spawn("CombatBell").AddComponent<CombatBell3D>();
            TurnManager.Instance.opponent = new GameObject("Opponent").AddComponent<Opponent>();
        }
        else
        {
            Scene.Objects.RemoveAll(o => o.name == "CombatBell");
            TurnManager.Instance.opponent = null;
        }
        Console.WriteLine(on ? "battle starts" : "battle ends");
    }

    public static void Frames(int count)
    {
        for (var i = 0; i < count; i++)
        {
            Scene.Frame();
            // Stays null until a tray copy is in the scene, since Instance searches only
            // Scene.Objects; the && below then skips reading Item.
            var slot = Part3ItemsManager.Instance?.hammerSlot;
            Console.WriteLine($"frame: tray {(bool)GameObject.Find("ItemsManager_Part3(Clone)")}, " +
                $"hammer {(slot && slot.Item)}, slot at {slot?.transform.position}");
        }
    }
}
