/*
 * Each frame in the Part1_Cabin scene, ensures a Part 3 items manager exists by instantiating its
 * prefab. On later frames it gives the manager's hammer slot a hammer while a combat bell
 * singleton exists, and removes the hammer once the bell is gone. Awake stores the logger in the
 * static Log that Update writes to, and Unity runs Awake before Update.
 */
using BepInEx;
using BepInEx.Logging;
using DiskCardGame;
using UnityEngine;
using CardLoaderMod;

namespace IGCR
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    public class Plugin : BaseUnityPlugin
    {
        /// <summary>
        /// BepInEx identifies the plugin by this GUID, which differs from PluginInfo.PLUGIN_GUID.
        /// </summary>
        private const string PluginGuid = "talmerel.inscryption.hammernew";
        private const string PluginName = PluginInfo.PLUGIN_NAME;
        private const string PluginVersion = PluginInfo.PLUGIN_VERSION;

        internal static ManualLogSource Log;
        public static bool allcardssummoned;
        private void Update()
        {
            
            if(SceneLoader.ActiveSceneName == "Part1_Cabin")
            {
               
                // Find returns null when no active object has this name, and Unity's bool
                // conversion turns that into false; the "(Clone)" suffix matches the name
                // Instantiate gives the copy.
                if (GameObject.Find("ItemsManager_Part3(Clone)") == false)
                {
                Log.LogInfo("spanwed slot");
                Instantiate(Resources.Load("prefabs\\items\\ItemsManager_Part3"));
                }

            
               else if (GameObject.Find("ItemsManager_Part3(Clone)"))
                {
                    // Because of the else-if, this runs only on frames after the manager was
                    // found, never on the frame it was spawned.
                    if (Singleton<CombatBell3D>.Instance)
                        {
                            // Checking for an existing item keeps the hammer from being
                            // reinitialized every frame.
                            if (Singleton<Part3ItemsManager>.Instance.hammerSlot.Item == null)
                                {
                                    Log.LogInfo("spanwed hammer");
                                    Singleton<Part3ItemsManager>.Instance.hammerSlot.InitializeHammer();
                                }
                        }
                      else if (Singleton<CombatBell3D>.Instance == false)
                        {
                            Log.LogInfo("removed hammer");
                            if (Singleton<Part3ItemsManager>.Instance.hammerSlot.Item != null)
                                {
                                     Singleton<Part3ItemsManager>.Instance.hammerSlot.CleanupHammer();
                                }
                        }  
                    
                }
            }
        }
      
        public Vector3 spawnpoint = new Vector3(-6.5f, 6f, 0);
        public Quaternion angle = new Quaternion(0, 0, 0, 0);
        public int i = 0;
        public int x = 0;
        public int card = 0;
        public bool heh = false;
        public int extra = 0;
        public bool xpressed = false;
        public bool zpressed = false;
        public bool mousepressed = false;
        public bool mousepressed2 = false;
        public bool mousepressed3 = false;
        public string category = null;

        private void Awake()
        {
            Log = this.Logger;
            
            
        }
      
        
    }
}
