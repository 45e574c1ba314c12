/*
 * Loads each plugin build through Host and checks the shared scene list after set numbers of
 * frames. In the cabin, exactly one tray copy must exist and no hammer may appear before battle. A
 * hammer must appear within one frame of battle starting, stay the same object for two more
 * frames, and be gone once it ends. Other scenes get no tray, and every test starts with
 * Host.Load, which empties the scene.
 */
using DiskCardGame;
using UnityEngine;
using Xunit;

// One class: the scene is one static list, so these tests must not run in parallel.
public class PluginTests
{
    const string Tray = "ItemsManager_Part3(Clone)";

    [Theory, InlineData("hammernew"), InlineData("IGCR")]
    public void CabinSpawnsOneTrayAndHammerOnlyInBattle(string build)
    {
        Host.Load(build, "Part1_Cabin");
        Host.Frames(3);
        Assert.Single(Scene.Objects, o => o.name == Tray);
        var slot = Part3ItemsManager.Instance.hammerSlot;
        Assert.Null(slot.Item);

        Host.Battle(true);
        Host.Frames(1);
        var hammer = slot.Item;
        Assert.NotNull(hammer);
        Host.Frames(2);
        Assert.Same(hammer, slot.Item);
        if (build == "hammernew")
        {
            Assert.Equal(new Vector3(-2.937f, 6.093f, -3.047f), slot.transform.position);
            Assert.Equal(new Vector3(-90f, 0f, 0f), slot.transform.eulerAngles);
        }

        Host.Battle(false);
        Host.Frames(3);
        Assert.Null(slot.Item);
    }

    [Theory, InlineData("hammernew"), InlineData("IGCR")]
    public void OtherSceneSpawnsNoTray(string build)
    {
        Host.Load(build, "Part2");
        Host.Frames(3);
        Assert.Null(GameObject.Find(Tray));
    }
}
