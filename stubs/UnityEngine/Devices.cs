// Stand-in for the Unity engine: input, time, camera, console, sound and UI, as plain values fed
// and read by the host (example/). Nothing is drawn or heard: a started clip is a console line.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { Escape, W, A, S, D }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static readonly HashSet<int> buttonsDown = new HashSet<int>(), buttonsHeld = new HashSet<int>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetMouseButtonDown(int button) => buttonsDown.Contains(button);
        public static bool GetMouseButton(int button) => buttonsHeld.Contains(button);
        public static float GetAxis(string name) => axes.GetValueOrDefault(name);

        /// <summary>Clears this frame's presses, and with all the held buttons, axes and mouse too.</summary>
        internal static void Reset(bool all = true)
        {
            keysDown.Clear();
            buttonsDown.Clear();
            if (!all) return;
            buttonsHeld.Clear();
            axes.Clear();
            mousePosition = Vector3.zero;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1f;
    }

    public static class Application
    {
        public static bool isQuitting { get; internal set; }
        public static void Quit() => isQuitting = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public class Camera : Behaviour
    {
        public const float FieldOfView = 60f, Width = 800f, Height = 600f;

        public static Camera main => Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        /// <summary>The perspective ray from the camera through a pixel, counted from the bottom left.</summary>
        public Ray ScreenPointToRay(Vector3 pixel)
        {
            var tan = MathF.Tan(FieldOfView / 2f * Mathf.Deg2Rad);
            var local = new Vector3((pixel.x / Width * 2f - 1f) * tan * Width / Height, (pixel.y / Height * 2f - 1f) * tan, 1f);
            return new Ray(transform.position, transform.rotation * local);
        }
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public void Play() => PlayOneShot(clip);
        public void PlayOneShot(AudioClip clip) => Console.WriteLine(gameObject.name + " plays " + clip?.name);
    }

    public class Sprite
    {
        public string name;
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}
