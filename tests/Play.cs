using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scenes on the stand-in engine as its typed commands do.
/// </summary>
static class Play
{
    // The example's start, with Random seeded, the devices at rest and the log captured.
    public static StringWriter Start(int scene = 0)
    {
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        UnityEngine.Random.InitState(7);
        Application.quitRequested = false;
        Time.frameCount = 0;
        Program.Start();
        Commands("axis Horizontal 0", "axis Vertical 0", "mouse 0 up", "mouse 1 up");
        SceneManager.LoadScene(scene);
        PlayerLoop.Step();
        return log;
    }

    public static void Commands(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Execute(line);
        }
    }

    public static GameObject Find(string name)
    {
        return PlayerLoop.activeObjects.FirstOrDefault(gameObject => gameObject.name == name);
    }

    public static int Count(string name)
    {
        return PlayerLoop.activeObjects.Count(gameObject => gameObject.name == name);
    }

    // A running copy of the level's wave prefab that holds T.
    public static T Spawn<T>() where T : Component
    {
        return Spawn(Prefab<T>()).GetComponent<T>();
    }

    public static GameObject Spawn(GameObject prefab)
    {
        return UnityEngine.Object.Instantiate(prefab);
    }

    public static GameObject Prefab<T>() where T : Component
    {
        return UnityEngine.Object.FindObjectOfType<EnemiesWavesController>().enemyWaves
            .Select(wave => wave.enemyType).First(prefab => prefab.GetComponent<T>() != null);
    }

    // A trigger tagged tag laid on target for one frame.
    public static void Hit(GameObject target, string tag)
    {
        GameObject hit = new GameObject("Hit");
        hit.tag = tag;
        hit.transform.position = target.transform.position;
        hit.AddComponent<Collider2D>();
        UnityEngine.Object.Destroy(hit);
        PlayerLoop.Step();
    }
}
