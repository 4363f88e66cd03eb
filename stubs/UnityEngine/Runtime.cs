// Stand-in of the Unity engine (not Unity's code): input, camera, time, chance, levels, GUI and
// animation flags. The host sets the input and reads the levels and flags.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public TouchPhase phase;
        /// <summary>Screen pixels from the bottom left.</summary>
        public Vector2 position;
    }

    public static class Input
    {
        /// <summary>Set by the host each frame.</summary>
        public static Touch[] touches = new Touch[0];
        static Vector3 lastPosition;

        /// <summary>Follows the first touch, as on a phone.</summary>
        public static Vector3 mousePosition
        {
            get
            {
                if (touches.Length > 0) lastPosition = touches[0].position;
                return lastPosition;
            }
        }

        /// <summary>True on the frame a touch begins, as on a phone.</summary>
        public static bool GetMouseButtonDown(int button)
        {
            foreach (var touch in touches)
                if (button == 0 && touch.phase == TouchPhase.Began) return true;
            return false;
        }
    }

    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
    }

    /// <summary>A fixed orthographic camera, 10 world units high, centred on the origin.</summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();
        static float pixelsPerUnit => Screen.height / 10f;

        public Vector3 ScreenToWorldPoint(Vector3 p) =>
            new Vector3((p.x - Screen.width / 2f) / pixelsPerUnit, (p.y - Screen.height / 2f) / pixelsPerUnit, p.z);

        public Vector3 WorldToScreenPoint(Vector3 p) =>
            new Vector3(p.x * pixelsPerUnit + Screen.width / 2f, p.y * pixelsPerUnit + Screen.height / 2f, p.z);
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60f;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();
        public static void InitState(int seed) => generator = new System.Random(seed);
        public static float value => (float)generator.NextDouble();
    }

    public static class Application
    {
        /// <summary>The host swaps to loadedLevel after a frame in which isLoadingLevel was set.</summary>
        public static int loadedLevel;
        public static bool isLoadingLevel;
        /// <summary>Read by the host, which ends the program.</summary>
        public static bool quit;

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            isLoadingLevel = true;
        }

        public static void Quit() => quit = true;
    }

    public static class GUI
    {
        public static Color contentColor;

        /// <summary>True on the frame a touch begins inside the rectangle (measured from the top left).</summary>
        public static bool Button(Rect position, string text)
        {
            foreach (var touch in Input.touches)
                if (touch.phase == TouchPhase.Began
                    && position.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
                    return true;
            return false;
        }
    }

    /// <summary>No animation: raised lists each flag set true since the host last cleared it.</summary>
    public class Animator : Behaviour
    {
        public readonly List<string> raised = new List<string>();

        public void SetBool(string name, bool value)
        {
            if (value && !raised.Contains(name)) raised.Add(name);
        }
    }
}
