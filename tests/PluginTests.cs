/*
 * Checks that loading the plugin hooks PedestrianPathfind.Initialize with a Harmony prefix owned
 * by MyPluginInfo.PLUGIN_GUID, and that Initialize then stores the expected cost vectors rather
 * than the stub's zeroed data.
 */
using System.Reflection;
using Game.Prefabs;
using HarmonyLib;
using Unity.Entities;
using Xunit;

namespace BetterPedestrianPathfind.Tests
{
    public class PluginTests
    {
        // As the engine does: the loader creates the plugin, then its private Awake runs.
        private static void Load() => typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new Plugin(), null);

        [Fact]
        public void LoadingPatchesInitialize()
        {
            Load();
            var info = Harmony.GetPatchInfo(typeof(PedestrianPathfind).GetMethod(nameof(PedestrianPathfind.Initialize)));
            Assert.Contains(info.Prefixes, prefix => prefix.owner == MyPluginInfo.PLUGIN_GUID);
        }

        [Fact]
        public void InitializeWritesPedestrianCosts()
        {
            Load();
            var entityManager = new EntityManager();
            // Counted after Load, whose new Plugin adds a source through BaseUnityPlugin's
            // constructor, so the last assertion fails only if Initialize itself creates a log
            // source.
            int sources = BepInEx.Logging.Logger.Sources.Count;
            new PedestrianPathfind().Initialize(entityManager, new Entity(1));
            var costs = new PathfindPedestrianData { m_WalkingCost = new(0, 0, 0, 0.01f), m_CrosswalkCost = new(0, 0, 0, 5), m_UnsafeCrosswalkCost = new(0, 1000, 0, 5), m_SpawnCost = new(5, 0, 0, 0) };
            Assert.Equal(costs, entityManager.GetComponentData<PathfindPedestrianData>(new Entity(1)));
            Assert.Equal(sources, BepInEx.Logging.Logger.Sources.Count);
        }
    }
}
