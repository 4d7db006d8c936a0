/*
 * Replaces the game's pedestrian pathfind setup with fixed costs. Harmony runs Prefix before
 * PedestrianPathfind.Initialize, and Prefix writes its own PathfindPedestrianData onto the entity
 * and then skips the original method.
 */
using System.Collections.Generic;
using Game.Prefabs;
using Unity.Entities;
using HarmonyLib;
using BepInEx.Logging;

namespace BetterPedestrianPathfind
{
    [HarmonyPatch]
    class Patches
    {
        [HarmonyPatch(typeof(PedestrianPathfind), nameof(PedestrianPathfind.Initialize))]
        [HarmonyPrefix]
        static bool Prefix(ref EntityManager entityManager, ref Entity entity, PedestrianPathfind __instance)
        {
            PathfindCostInfo walkingCost = new PathfindCostInfo(0, 0, 0, 0.01f);
            PathfindCostInfo crosswalkCost = new PathfindCostInfo(0, 0, 0, 5);
            // Identical to crosswalkCost except for the second argument, 1000 instead of 0.
            PathfindCostInfo unsafeCrosswalkCost = new PathfindCostInfo(0, 1000, 0, 5);
            PathfindCostInfo spawnCost = new PathfindCostInfo(5, 0, 0, 0);

            ManualLogSource logger = BepInEx.Logging.Logger.CreateLogSource(MyPluginInfo.PLUGIN_GUID);
            logger.LogInfo("Override PedestrianPathfind called");
            // Unregistering the source right after logging stops each Initialize call from adding
            // another source to the global list.
            BepInEx.Logging.Logger.Sources.Remove(logger);
                
            entityManager.SetComponentData(entity, new PathfindPedestrianData
            {
                m_WalkingCost = walkingCost.ToPathfindCosts(),
                m_CrosswalkCost = crosswalkCost.ToPathfindCosts(),
                m_UnsafeCrosswalkCost = unsafeCrosswalkCost.ToPathfindCosts(),
                m_SpawnCost = spawnCost.ToPathfindCosts()
            });
            // Returning false makes Harmony skip the original Initialize, so the values above are
            // the only ones written.
            return false;
        }
    }
}
