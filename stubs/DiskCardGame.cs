// Stand-in for the game's own classes that the plugins call.
using UnityEngine;

namespace DiskCardGame
{
    public static class SceneLoader
    {
        public static string ActiveSceneName;
    }

    public class Singleton<T> : MonoBehaviour where T : Component
    {
        public static T Instance
        {
            get
            {
                foreach (var o in Scene.Objects)
                    foreach (var component in o.components)
                        if (component is T instance) return instance;
                return null;
            }
        }
    }

    public class CombatBell3D : MonoBehaviour { }

    public class Opponent : MonoBehaviour { }

    public class TurnManager : Singleton<TurnManager>
    {
        public Opponent opponent;
    }

    public class HammerSlot : MonoBehaviour
    {
        public GameObject Item;

        public void InitializeHammer() => Item = new GameObject("Hammer");

        public void CleanupHammer() => Item = null;
    }

    public class Part3ItemsManager : Singleton<Part3ItemsManager>
    {
        public HammerSlot hammerSlot;

        private void Awake() => hammerSlot = new GameObject("HammerSlot").AddComponent<HammerSlot>();
    }
}
