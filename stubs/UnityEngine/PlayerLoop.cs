// Stand-in for the Unity engine: the player loop, which the host steps one frame at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<(MonoBehaviour owner, float due, Action run)> timers = new List<(MonoBehaviour, float, Action)>();
        internal static List<(GameObject target, float due)> destroys = new List<(GameObject, float)>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        public static IEnumerable<GameObject> activeObjects
        {
            get { return objects.Where(gameObject => gameObject.activeInHierarchy); }
        }

        // Objects spawned during a frame start, collide and update from the next one.
        public static void Step()
        {
            Time.frameCount++;
            Time.time = Time.frameCount * Time.deltaTime;
            List<GameObject> frame = objects.ToList();
            foreach (MonoBehaviour behaviour in Active<MonoBehaviour>(frame).Where(behaviour => !behaviour.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            Collide(frame);
            // Only Start and Update run; Unity's Awake, OnEnable, FixedUpdate and LateUpdate have
            // no counterpart here.
            foreach (MonoBehaviour behaviour in Active<MonoBehaviour>(frame).Where(behaviour => behaviour.started))
            {
                behaviour.Call("Update");
            }
            foreach (var timer in timers.Where(timer => timer.due <= Time.time).ToList())
            {
                timers.Remove(timer);
                timer.run();
            }
            foreach (var destroy in destroys.Where(destroy => destroy.due <= Time.time).ToList())
            {
                destroys.Remove(destroy);
                Remove(destroy.target);
            }
            if (SceneManager.pending >= 0)
            {
                SceneManager.active = SceneManager.pending;
                SceneManager.pending = -1;
                objects.RemoveAll(gameObject => !gameObject.kept);
                timers.RemoveAll(timer => !timer.owner.gameObject.kept);
                destroys.RemoveAll(destroy => !destroy.target.kept);
                touching.Clear();
                SceneManager.buildList[SceneManager.active]();
            }
        }

        static IEnumerable<T> Active<T>(List<GameObject> frame)
        {
            return frame.Where(gameObject => gameObject.activeInHierarchy).SelectMany(gameObject => gameObject.components.OfType<T>());
        }

        // Boxes centred on their objects; both sides hear of each pair that begins to overlap.
        static void Collide(List<GameObject> frame)
        {
            List<Collider2D> colliders = Active<Collider2D>(frame).ToList();
            HashSet<(Collider2D, Collider2D)> overlapping = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    Vector3 distance = a.transform.position - b.transform.position;
                    // Any two colliders report, with no Rigidbody2D or trigger flag needed as in
                    // Unity, and neither OnTriggerStay2D nor OnTriggerExit2D is ever sent.
                    if (Math.Abs(distance.x) * 2f < a.size.x + b.size.x && Math.Abs(distance.y) * 2f < a.size.y + b.size.y)
                    {
                        overlapping.Add((a, b));
                        if (!touching.Contains((a, b)))
                        {
                            a.gameObject.SendMessage("OnTriggerEnter2D", b);
                            b.gameObject.SendMessage("OnTriggerEnter2D", a);
                        }
                    }
                }
            }
            touching = overlapping;
        }

        static void Remove(GameObject target)
        {
            objects.Remove(target);
            timers.RemoveAll(timer => timer.owner.gameObject == target);
            foreach (GameObject child in objects.Where(gameObject => gameObject.transform.parent == target.transform).ToList())
            {
                Remove(child);
            }
        }
    }
}
