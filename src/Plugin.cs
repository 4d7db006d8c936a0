/*
 * BepInEx loads this plugin and calls Awake, which logs and applies every Harmony patch in the
 * assembly.
 */
using BepInEx;
using BetterPedestrianPathfind;
using HarmonyLib;
using BepInEx.Logging;

namespace BetterPedestrianPathfind
{
    [BepInPlugin(MyPluginInfo.PLUGIN_GUID, MyPluginInfo.PLUGIN_NAME, MyPluginInfo.PLUGIN_VERSION)]
    public class Plugin : BaseUnityPlugin
    {
        private void Awake()
        {
            Logger.LogInfo($"Plugin {MyPluginInfo.PLUGIN_GUID} is loaded!");
            var harmony = new Harmony(MyPluginInfo.PLUGIN_GUID);
            // PatchAll finds classes marked [HarmonyPatch], including Patches.
            harmony.PatchAll();
        }
    }

    /// <summary>
    /// One GUID names the plugin, the Harmony instance and the Patches log source.
    /// </summary>
    public static class MyPluginInfo
    {
        public const string PLUGIN_GUID = "BetterPedestrianPathfind";
        public const string PLUGIN_NAME = "BetterPedestrianPathfind";
        public const string PLUGIN_VERSION = "0.0.1";
    }
}
