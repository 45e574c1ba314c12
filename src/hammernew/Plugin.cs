/*
 * Each frame in the cabin scene, spawns a Part 3 items manager from Resources if none exists, then
 * gives its hammer slot a hammer while an opponent is present and removes it once none is.
 */
using System.Runtime.CompilerServices;
using BepInEx;
using BepInEx.Logging;
using DiskCardGame;
using hammernew;
using GBC;
using UnityEngine;
using GameObject = UnityEngine.GameObject;

namespace hammernew
{
	[BepInPlugin(PluginGuid, PluginName, PluginVersion)]
	public class Plugin : BaseUnityPlugin
	{

		private const string PluginGuid = "talmerel.inscryption.hammernew";

		private const string PluginName = "hammernew";

		private const string PluginVersion = "1.0.0";

		internal static ManualLogSource Log;

		void Update()
		{
			
		if (SceneLoader.ActiveSceneName=="Part1_Cabin")
        {
				// Unity names instantiated copies with a "(Clone)" suffix, so this lookup finds
				// the object spawned below and keeps it from being spawned again next frame.
				if (GameObject.Find("ItemsManager_Part3(Clone)") == null)
				{
					Log.LogInfo("spanwed slot");
					Instantiate(Resources.Load("prefabs\\items\\ItemsManager_Part3"));
				
				}
				else {
					if (GameObject.Find("ItemsManager_Part3(Clone)"))
					{
						if (TurnManager.Instance.opponent)
						{
							if (Part3ItemsManager.Instance.hammerSlot.Item == null)
							{
								// The slot is repositioned each time it is found empty, just
								// before the hammer is initialized.
								Transform transform = Part3ItemsManager.Instance.hammerSlot.gameObject.transform;

								transform.eulerAngles = new Vector3(-90f, 0f, 0f);
								transform.position = new Vector3(-2.937f, 6.093f, -3.047f);

								Part3ItemsManager.Instance.hammerSlot.InitializeHammer();

							}
						}
						else {
							if (!TurnManager.Instance.opponent)
							{
								if (Part3ItemsManager.Instance.hammerSlot.Item != null)
								{
									Part3ItemsManager.Instance.hammerSlot.CleanupHammer();
								}
							}


						}

					}
				}
		}




        }
		private void Awake()
		{
			// Awake runs before any Update, so Log is set before Update uses it.
			Log = Logger;
			
		}
	}
}
