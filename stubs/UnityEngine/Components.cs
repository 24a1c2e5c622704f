// Stand-in for the Unity engine: Camera, Animator, SpriteRenderer, audio, Debug and Application.
// Nothing is rendered or played: the host reads the values back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// An orthographic camera over a screen of pixelWidth × pixelHeight.
    /// </summary>
    public class Camera : Component
    {
        public float orthographicSize = 5f;
        public int pixelWidth = 1920, pixelHeight = 1080;

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2f * orthographicSize / pixelHeight;
            return transform.position + new Vector3((position.x - pixelWidth / 2f) * unitsPerPixel,
                (position.y - pixelHeight / 2f) * unitsPerPixel, position.z);
        }
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
        public void SetFloat(string name, float value) => floats[name] = value;
        public float GetFloat(string name) => floats.TryGetValue(name, out float value) ? value : 0f;
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Stand-in for the sound device: it keeps the clips played, for the host to read back.
    /// </summary>
    public class AudioSource : Component
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }
}
