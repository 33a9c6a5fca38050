/*
 * Test harness shared by every test class. Start rebuilds the engine, the seeded server and the
 * singletons, then runs one engine tick. The other helpers load prefabs by type name, find
 * children by name and advance time.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A fresh engine, server stand-in and singletons; the server seeded as the example seeds it, then the login start.
public static class Game
{
    public static void Start(Action seed = null)
    {
        EngineLoop.Reset();
        Program.Seed();
        // The extra seed runs after Program.Seed and before the engine object exists, so its
        // config entries are already present for that first tick.
        if (seed != null)
            seed();
        AllianceWarPayload.Instance = new AllianceWarPayload();
        ResearchManager.inst = new ResearchManager();
        new GameObject("GameEngine").AddComponent<GameEngine>();
        EngineLoop.Tick(0f);
    }

    public static T Build<T>() where T : Component
    {
        // The prefab resource must carry the component type's name.
        return GameObject.Instantiate(Resources.Load<GameObject>(typeof(T).Name)).GetComponent<T>();
    }

    public static T Child<T>(Component owner, string name) where T : Component
    {
        return owner.transform.Find(name).GetComponent<T>();
    }

    public static GameObject Node(Component owner, string name)
    {
        return owner.transform.Find(name).gameObject;
    }

    public static bool Active(Component owner, string name)
    {
        return Node(owner, name).activeSelf;
    }

    public static string Label(Component owner, string name)
    {
        return Program.Label(owner, name);
    }

    public static void Ticks(int seconds)
    {
        // Each tick advances 1f, so Ticks(n) advances n units in n separate steps.
        for (int i = 0; i < seconds; i++)
            EngineLoop.Tick(1f);
    }
}
