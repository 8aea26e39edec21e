// The start: plays the game's and the loader's part for the plug-in.
using System;
using DisableFogPostMod;
using UnityEngine;
using UnityEngine.SceneManagement;

GameObject[] objects = Array.ConvertAll(args, name => new GameObject(name));
new GameObject("Plugin Loader").AddComponent<DisableFogPostPlugin>();
SceneManager.LoadScene("Menu");
SceneManager.LoadScene("Level");
MonoBehaviour.PassTime(25);
foreach (GameObject o in objects)
    Console.WriteLine(o.name + ": " + (o.activeSelf ? "active" : "inactive"));
