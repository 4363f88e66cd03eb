// Stand-in of the Unity engine (not Unity's code): the host's call that runs one frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        /// <summary>Drops every object of the scene.</summary>
        public static void Clear()
        {
            objects.Clear();
            doomed.Clear();
            touching.Clear();
        }

        /// <summary>
        /// One frame in the engine's order: Start on new behaviours, Update, bodies move, trigger
        /// enters, OnGUI, then the frame's Destroys.
        /// </summary>
        public static void Frame()
        {
            foreach (var behaviour in Behaviours())
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            // Unlike Unity, where the physics step and its trigger messages come before Update in
            // a frame, here Update runs first, and bodies then move by velocity times deltaTime
            // with no gravity.
            foreach (var behaviour in Behaviours()) Send(behaviour, "Update");
            foreach (var obj in Live())
            {
                var body = obj.GetComponent<Rigidbody2D>();
                if (body == null) continue;
                var position = obj.transform.position;
                obj.transform.position = new Vector3(position.x + body.velocity.x * Time.deltaTime,
                    position.y + body.velocity.y * Time.deltaTime, position.z);
            }
            Triggers();
            foreach (var behaviour in Behaviours()) Send(behaviour, "OnGUI");
            foreach (var obj in doomed)
            {
                if (obj is GameObject gameObject) objects.Remove(gameObject);
                else if (obj is Component component) component.gameObject.components.Remove(component);
            }
            doomed.Clear();
        }

        static GameObject[] Live() => objects.Where(o => o.activeSelf).ToArray();

        static MonoBehaviour[] Behaviours() =>
            Live().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();

        /// <summary>Pairs of box colliders, one of them with a body, that overlap now and did not last frame.</summary>
        static void Triggers()
        {
            var boxes = Live().SelectMany(o => o.components.OfType<BoxCollider2D>()).ToArray();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Length; i++)
                for (int j = i + 1; j < boxes.Length; j++)
                {
                    var a = boxes[i];
                    var b = boxes[j];
                    // Any overlap of two boxes where one has a body counts as a trigger here;
                    // Unity also needs one of the two colliders to be set as a trigger.
                    if (a.gameObject == b.gameObject || a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null)
                        continue;
                    if (!a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    foreach (var behaviour in a.gameObject.components.OfType<MonoBehaviour>().ToArray())
                        Send(behaviour, "OnTriggerEnter2D", b);
                    foreach (var behaviour in b.gameObject.components.OfType<MonoBehaviour>().ToArray())
                        Send(behaviour, "OnTriggerEnter2D", a);
                }
            touching = now;
        }

        /// <summary>Calls a message method by name, private ones too, as the engine does.</summary>
        static void Send(MonoBehaviour behaviour, string message, Collider2D other = null)
        {
            var parameters = other == null ? System.Type.EmptyTypes : new[] { typeof(Collider2D) };
            var method = behaviour.GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, parameters, null);
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, other == null ? null : new object[] { other }, null);
        }
    }
}
