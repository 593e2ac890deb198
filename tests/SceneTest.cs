using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene, at full time, with no keys down and its own save folder.
public abstract class SceneTest
{
    protected SceneTest()
    {
        foreach (var transform in Object.FindObjectsOfType<Transform>(true)) Object.Destroy(transform.gameObject);
        Time.timeScale = 1;
        Time.unscaledDeltaTime = 0.25f;
        Input.held.Clear();
        Input.pressed.Clear();
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
    }

    protected string SavePath => Application.persistentDataPath + "/save.dat";

    protected static T Make<T>(string tag = "Untagged") where T : Component, new() =>
        new GameObject(typeof(T).Name) { tag = tag }.AddComponent<T>();

    // Sets a serialized field as the scene would.
    protected static void Set(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

    protected static Collision2D Hit(Collider2D collider, float relativeVelocityY = 0) =>
        new Collision2D { collider = collider, relativeVelocity = new Vector2(0, relativeVelocityY) };

    protected static string Output(Action action)
    {
        var output = new StringWriter();
        var standardOutput = Console.Out;
        Console.SetOut(output);
        action();
        Console.SetOut(standardOutput);
        return output.ToString();
    }
}
