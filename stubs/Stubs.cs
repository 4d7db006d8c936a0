// Stand-ins for BepInEx, Unity.Entities and Game.Prefabs, which can't be had here: called members only.
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Reflection;
using BepInEx.Logging;
using Unity.Entities;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// This stub keeps only the name; BepInEx's attribute also stores the GUID and parses the
        /// version.
        /// </summary>
        public BepInPlugin(string guid, string name, string version) => Name = name;
        public string Name { get; }
    }

    public abstract class BaseUnityPlugin
    {
        protected ManualLogSource Logger { get; }
        protected BaseUnityPlugin() => Logger = Logging.Logger.CreateLogSource(GetType().GetCustomAttribute<BepInPlugin>().Name);
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource(string sourceName)
    {
        public void LogInfo(object data) => Console.WriteLine($"[{sourceName}] {data}");
    }

    public static class Logger
    {
        public static List<ManualLogSource> Sources { get; } = new();

        public static ManualLogSource CreateLogSource(string sourceName)
        {
            Sources.Add(new ManualLogSource(sourceName));
            return Sources[^1];
        }
    }
}

namespace Unity.Entities
{
    /// <summary>
    /// Unlike Unity's Entity, this stub has no Version.
    /// </summary>
    public record struct Entity(int Index);

    public class EntityManager
    {
        private readonly Dictionary<(Entity, Type), object> m_Components = new();
        public void SetComponentData<T>(Entity entity, T data) => m_Components[(entity, typeof(T))] = data;
        public T GetComponentData<T>(Entity entity) => (T)m_Components[(entity, typeof(T))];
    }
}

namespace Game.Prefabs
{
    public struct PathfindCostInfo(float x, float y, float z, float w)
    {
        public Vector4 ToPathfindCosts() => new(x, y, z, w);
    }

    public struct PathfindPedestrianData
    {
        public Vector4 m_WalkingCost, m_CrosswalkCost, m_UnsafeCrosswalkCost, m_SpawnCost;
    }

    public class PedestrianPathfind
    {
        // The game's own: zero costs.
        public virtual void Initialize(EntityManager entityManager, Entity entity) => entityManager.SetComponentData(entity, new PathfindPedestrianData());
    }
}
