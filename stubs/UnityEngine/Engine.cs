// Stand-in for the Unity engine, not the engine: time, input, settings, log and the components
// the scripts use, each doing only the plain thing its caller expects. No physics, no rendering:
// bodies do not move by themselves and contacts are made by whoever drives the frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        // The frame time, set by the host.
        public static float unscaledDeltaTime;
        public static float deltaTime => unscaledDeltaTime * timeScale;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        // Keys the host holds down, and keys it pressed this frame: "left", "right", "Jump", "Escape".
        public static readonly HashSet<string> held = new HashSet<string>(), pressed = new HashSet<string>();

        public static float GetAxisRaw(string axisName) =>
            axisName == "Horizontal" ? (GetButton("right") ? 1 : 0) - (GetButton("left") ? 1 : 0) : 0;

        public static bool GetButton(string buttonName) => held.Contains(buttonName) || pressed.Contains(buttonName);

        public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);

        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key.ToString());
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => ints.GetValueOrDefault(key, defaultValue);

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public static class Application
    {
        public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "persistentDataPath")).FullName;

        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine(message);
    }

    public static class Gizmos
    {
        public static Color color;

        public static void DrawSphere(Vector3 center, float radius) =>
            Console.WriteLine($"Gizmos.DrawSphere at {center}, radius {radius}, {color}");
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Behaviour
    {
        // A box centred on the transform.
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public Collider2D collider;
        public Vector2 relativeVelocity;
    }

    public static class Physics2D
    {
        // The first active collider on a layer in layerMask whose box the circle touches, else null.
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
            Object.FindObjectsOfType<Collider2D>().FirstOrDefault(collider =>
            {
                Vector3 centre = collider.transform.position;
                float dx = Math.Max(Math.Abs(point.x - centre.x) - collider.size.x / 2, 0);
                float dy = Math.Max(Math.Abs(point.y - centre.y) - collider.size.y / 2, 0);
                return (layerMask >> collider.gameObject.layer & 1) == 1 && dx * dx + dy * dy <= radius * radius;
            });
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        public void SetBool(string name, bool value) => parameters[name] = value ? 1 : 0;

        public bool GetBool(string name) => GetFloat(name) != 0;

        public void SetFloat(string name, float value) => parameters[name] = value;

        public float GetFloat(string name) => parameters.GetValueOrDefault(name);
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        public bool Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Sprite : Object { }

    public class RenderTexture : Object { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        static Scene activeScene;

        // Raised at once; the host swaps the scene's objects at the end of the frame.
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => activeScene;

        public static void LoadScene(string sceneName)
        {
            activeScene = new Scene { name = sceneName };
            sceneLoaded?.Invoke(activeScene, LoadSceneMode.Single);
        }
    }
}
