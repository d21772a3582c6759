// Plain stand-in for the Unity engine's player loop: the host's part. Engine.Step runs one frame
// of the scene, calling the scripts' lifecycle and message methods by name as Unity does.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> fresh = new List<MonoBehaviour>();
        internal static List<Object> doomed = new List<Object>();
        static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static List<(MonoBehaviour owner, IEnumerator routine, float due, int frame)> waiting = new List<(MonoBehaviour, IEnumerator, float, int)>();
        static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();
        static float time;
        static int frame;

        public static void Reset()
        {
            objects.Clear();
            fresh.Clear();
            doomed.Clear();
            behaviours.Clear();
            waiting.Clear();
            touching.Clear();
            PlayerPrefs.ints.Clear();
            time = 0;
            frame = 0;
        }

        /// <summary>
        /// Awake and Start of behaviours added since the previous frame both run at the start of
        /// the next Step, and Update also reaches behaviours on inactive objects; Unity calls Awake
        /// as a script is added or instantiated and updates only active objects.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            frame++;
            List<MonoBehaviour> starting = fresh.ToList();
            fresh.Clear();
            starting.ForEach(b => Call(b, "Awake"));
            starting.ForEach(b => Call(b, "Start"));
            behaviours.AddRange(starting);
            Contacts();
            behaviours.ToList().ForEach(b => Call(b, "Update"));
            foreach (var w in waiting.Where(w => w.frame < frame && time >= w.due).ToList())
            {
                waiting.Remove(w);
                Resume(w.owner, w.routine);
            }
            behaviours.ToList().ForEach(b => Call(b, "LateUpdate"));
            doomed.ForEach(Kill);
            doomed.Clear();
            behaviours.RemoveAll(b => b.destroyed);
            waiting.RemoveAll(w => w.owner.destroyed);
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((owner, routine, time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0), frame));
        }

        internal static List<SphereCollider> Spheres() => objects.SelectMany(o => o.components.OfType<SphereCollider>()).ToList();

        /// <summary>
        /// Any two overlapping spheres get enter messages here, checked once per Step, with no
        /// Rigidbody involved; Unity sends them only when one side has a Rigidbody.
        /// </summary>
        static void Contacts()
        {
            List<SphereCollider> spheres = Spheres();
            var now = new HashSet<(SphereCollider, SphereCollider)>();
            for (int i = 0; i < spheres.Count; i++)
                for (int j = i + 1; j < spheres.Count; j++)
                    if (Physics.Touching(spheres[i], spheres[j]))
                        now.Add((spheres[i], spheres[j]));
            foreach (var (a, b) in now.Where(pair => !touching.Contains(pair)))
            {
                if (a.isTrigger || b.isTrigger)
                {
                    Send(a.gameObject, "OnTriggerEnter", b);
                    Send(b.gameObject, "OnTriggerEnter", a);
                }
                else
                {
                    Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
                    Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
                }
            }
            touching = now;
        }

        static void Send(GameObject target, string message, object argument)
        {
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
                Call(b, message, argument);
        }

        static void Call(MonoBehaviour b, string method, params object[] arguments)
        {
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, arguments, null);
        }

        static void Kill(Object obj)
        {
            obj.destroyed = true;
            if (obj is Component component)
                component.gameObject.components.Remove(component);
            if (obj is GameObject gameObject)
            {
                objects.Remove(gameObject);
                gameObject.components.ForEach(c => c.destroyed = true);
                gameObject.own.children.ForEach(child => Kill(child.gameObject));
            }
        }
    }
}
