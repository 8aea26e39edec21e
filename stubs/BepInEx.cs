// Stand-in for the BepInEx loader (a host program): only what the plug-in calls.
// Environment variables stand in for the .cfg file.
using System;
using BepInEx.Configuration;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version) { }
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        protected ManualLogSource Logger { get; } = new ManualLogSource();
        protected ConfigFile Config { get; } = new ConfigFile();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine("[Info] " + data);
        public void LogWarning(object data) => Console.WriteLine("[Warning] " + data);
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>
    {
        public T Value { get; set; }
    }

    public class ConfigFile
    {
        /// <summary>
        /// Section and description are ignored here, while BepInEx files each setting under its
        /// section and writes description and default into the .cfg.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            string value = Environment.GetEnvironmentVariable(key);
            return new ConfigEntry<T> { Value = value == null ? defaultValue : (T)Convert.ChangeType(value, typeof(T)) };
        }
    }
}
