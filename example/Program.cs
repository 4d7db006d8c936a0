// The start: does the BepInEx loader's part (creates Plugin, calls its private Awake) and the game's (initializes two pedestrian prefabs).
using System;
using System.Reflection;
using BetterPedestrianPathfind;
using Game.Prefabs;
using Unity.Entities;

typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new Plugin(), null);
var entityManager = new EntityManager();
for (int index = 1; index <= 2; index++)
{
    var entity = new Entity(index);
    new PedestrianPathfind().Initialize(entityManager, entity);
    var data = entityManager.GetComponentData<PathfindPedestrianData>(entity);
    Console.WriteLine($"Entity {index}: walking {data.m_WalkingCost}, crosswalk {data.m_CrosswalkCost}, unsafe crosswalk {data.m_UnsafeCrosswalkCost}, spawn {data.m_SpawnCost}");
}
