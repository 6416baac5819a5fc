// Stand-in for the Unity engine: time, input devices, the log and the application, set by the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Fixed, unlike Unity's measured per-frame time.
        /// </summary>
        public static float deltaTime = 0.02f;
        public static float time;
        public static int frameCount;
    }

    public static class Input
    {
        static Dictionary<string, float> axes = new Dictionary<string, float>();
        static bool[] mouseButtons = new bool[3];

        /// <summary>
        /// Unsmoothed, unlike Unity; an unknown axis gives 0 where Unity throws.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            axes.TryGetValue(axisName, out float value);
            return value;
        }

        public static bool GetMouseButton(int button)
        {
            return mouseButtons[button];
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        public static void SetMouseButton(int button, bool down)
        {
            mouseButtons[button] = down;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static bool quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }
}
