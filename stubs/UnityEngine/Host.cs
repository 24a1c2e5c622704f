// Stand-in for the Unity engine: Time, Input and the host's part, Engine, which is not Unity API.
// The example and the tests play Unity's player loop through Engine: Step runs one frame and Reset
// empties the scene. Contacts and animation ends are theirs to send with GameObject.SendMessage.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        static readonly HashSet<int> pressed = new HashSet<int>(), released = new HashSet<int>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetMouseButtonDown(int button) => pressed.Contains(button);
        public static bool GetMouseButtonUp(int button) => released.Contains(button);
        public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;

        // The host's part: a press or a release lasts until the end of the frame.
        public static void Press(int button) => pressed.Add(button);
        public static void Release(int button) => released.Add(button);
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void EndFrame()
        {
            pressed.Clear();
            released.Clear();
        }

        internal static void Reset()
        {
            EndFrame();
            axes.Clear();
            mousePosition = new Vector3(0f, 0f);
        }
    }

    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double resumeAt;
            public int frame;
        }

        static readonly List<Routine> routines = new List<Routine>();
        static double clock;
        static int frame;

        /// <summary>
        /// One frame: Start once before a behaviour's first Update, then Update, then the
        /// coroutines whose wait is over, then the frame's presses end.
        /// </summary>
        public static void Step(float deltaTime)
        {
            frame++;
            Time.deltaTime = deltaTime * Time.timeScale;
            clock += Time.deltaTime;
            List<MonoBehaviour> behaviours = GameObject.scene.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.started && Live(behaviour))
                {
                    behaviour.Call("Update");
                }
            }
            foreach (Routine routine in routines.ToList())
            {
                if (!Live(routine.owner))
                {
                    routines.Remove(routine);
                }
                else if (routine.frame < frame && clock >= routine.resumeAt - 1e-6)
                {
                    Advance(routine);
                }
            }
            Input.EndFrame();
        }

        public static void Reset()
        {
            GameObject.scene.Clear();
            routines.Clear();
            Time.timeScale = 1f;
            Input.Reset();
        }

        /// <summary>
        /// Sets an Inspector field, a private [SerializeField] one too, as Unity's scene loader does.
        /// </summary>
        public static void SetField(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
        }

        internal static void Run(MonoBehaviour owner, IEnumerator steps)
        {
            Routine routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Advance(routine);
        }

        static bool Live(MonoBehaviour behaviour) => behaviour != null && behaviour.gameObject.activeInHierarchy;

        static void Advance(Routine routine)
        {
            routine.frame = frame;
            if (!routine.steps.MoveNext())
            {
                routines.Remove(routine);
            }
            else
            {
                routine.resumeAt = clock + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0f);
            }
        }
    }
}
