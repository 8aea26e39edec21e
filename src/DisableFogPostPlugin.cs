/*
 * Reads two fog settings at startup, subscribes to scene loads and applies the assembly's Harmony
 * patches. On each scene load it deactivates "Post Fog" once if that setting is on. If sphere fog
 * removal is on, it restarts a looping coroutine that deactivates "Sphere Fog" and
 * "FogSphereSystem".
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace DisableFogPostMod
{
    [BepInPlugin("com.cyvedex.disablefogpost", "FogRemover", "1.0.0")]
    public class DisableFogPostPlugin : BaseUnityPlugin
    {
        /// <summary>
        /// Static logger set in Awake; it stays null until Awake runs.
        /// </summary>
        internal static ManualLogSource Log;
        private ConfigEntry<bool> disablePostFog;
        private ConfigEntry<bool> disableSphereFog;

        private void Awake()
        {
            Log = Logger;
            Log.LogInfo("Disable FogPost Plugin loaded");
            // Bind uses the saved config value if one exists, otherwise the default: true here and
            // false for sphere fog.
            disablePostFog = Config.Bind("Fog Options", "DisablePostFog", true, "Disable the 'Post Fog' visual fog.");
            disableSphereFog = Config.Bind("Fog Options", "DisableSphereFog", false, "Disable the damaging 'Sphere Fog', the one that rises with progress");
            // Subscribed after both Bind calls because the handler reads their values.
            SceneManager.sceneLoaded += OnSceneLoaded;
            Harmony harmony = new Harmony("com.chatgpt.disablefogpost");
            harmony.PatchAll();
        }
        private void OnSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            Log.LogInfo("Scene loaded: " + scene.name);
            DisableFogObjects();
        }

        private void DisableFogObjects()
        {
            if (disablePostFog.Value)
                DisablePostFog();
            if (disableSphereFog.Value)
            {
                // Stopping first keeps a single sphere-fog loop running; otherwise each scene load
                // would add another loop.
                StopAllCoroutines();
                StartCoroutine(DisableSphereFogCoroutine());
            }
        }

        private void DisablePostFog()
	{
            // Find matches only active objects by name, so a fog object that is already inactive
            // is reported as not found.
            GameObject postFogObject = GameObject.Find("Post Fog");
            if (postFogObject != null)
            {
                postFogObject.SetActive(false);
                Log.LogInfo("bye bye fog!");
            }
            else
            {
                Log.LogWarning("No Post Fog Found in this scene lol");
            }
        }

        /// <summary>
        /// Loops until the next scene load restarts it and rechecks every ten seconds. GameObject.Find only
        /// returns active objects, so once "Sphere Fog" is switched off, later passes find nothing
        /// and log the warning.
        /// </summary>
        private System.Collections.IEnumerator DisableSphereFogCoroutine()
        {
            while (true)
            {
                GameObject sphereFog = GameObject.Find("Sphere Fog");
                GameObject fogSphereSystem = GameObject.Find("FogSphereSystem");
                if (sphereFog != null)
                {
                    if (sphereFog.activeSelf)
                    {
                        sphereFog.SetActive(false);
                        // FogSphereSystem is switched off only in the same pass that deactivates
                        // an active "Sphere Fog".
                        if (fogSphereSystem != null)
                            fogSphereSystem.SetActive(false);
                        Log.LogInfo("you are not going to hurt no one anymore");
                    }
                }
                else
                {
                    Log.LogWarning("bye bye");
                }

                // Later passes catch fog that becomes active after the scene loads, within ten
                // seconds.
                yield return new WaitForSeconds(10f);
            }
        }
    }
}
