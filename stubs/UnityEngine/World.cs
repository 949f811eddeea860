/*
 * Stand-in for the Unity engine (no Unity here): the running scene. It holds the objects, calls the
 * scripts' messages by name as Unity does (any visibility; an IEnumerator result runs as a
 * coroutine), runs coroutines, Invoke and Destroy, checks trigger overlaps between box
 * colliders and loads scenes at the end of a frame. The host drives it through Player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly IEnumerator routine;
        internal object waitingFor;
        internal float resumeAt;
        internal int resumeFrame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        /// <summary>Runs until the next yield, or to the end.</summary>
        internal void Step()
        {
            if (!routine.MoveNext())
            {
                done = true;
                return;
            }
            waitingFor = routine.Current;
            // Any yielded value other than WaitForSeconds, including a Coroutine, lets the routine
            // resume on the next frame in this stub. Unity instead holds the caller until a
            // yielded Coroutine has finished.
            resumeFrame = Time.frameCount + 1;
            if (waitingFor is WaitForSeconds wait)
            {
                resumeAt = Time.time + wait.seconds;
            }
        }

        internal bool Ready()
        {
            if (waitingFor is WaitForSeconds)
            {
                return Time.time >= resumeAt;
            }
            return Time.frameCount >= resumeFrame;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    internal static class World
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<MonoBehaviour, KeyValuePair<string, float>>> invokes =
            new List<KeyValuePair<MonoBehaviour, KeyValuePair<string, float>>>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static bool loading;
        internal static Scene activeScene = new Scene("", -1);
        internal static Scene? pendingScene;

        internal static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            touching.Clear();
            loading = false;
            activeScene = new Scene("", -1);
            pendingScene = null;
        }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            return Live().ToList();
        }

        /// <summary>The scene's objects, not copied: for look-ups that change nothing.</summary>
        internal static IEnumerable<GameObject> Live()
        {
            return objects.Where(g => !g.destroyed && !g.transform.root.gameObject.prefab);
        }

        static IEnumerable<GameObject> Tree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform.children.ToList())
            {
                foreach (GameObject g in Tree(child.gameObject))
                {
                    yield return g;
                }
            }
        }

        internal static MethodInfo Find(Type type, string name, int args)
        {
            string key = type.FullName + ":" + name + ":" + args;
            if (!methods.TryGetValue(key, out MethodInfo found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                {
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
                }
                methods[key] = found;
            }
            return found;
        }

        /// <summary>Calls a message by name; an IEnumerator result is started as a coroutine.</summary>
        internal static bool Call(MonoBehaviour mb, string name, bool withValue, object value, bool orWithout)
        {
            MethodInfo m = withValue ? Find(mb.GetType(), name, 1) : null;
            object[] args = null;
            if (m != null)
            {
                Type p = m.GetParameters()[0].ParameterType;
                args = new[] { value == null || p.IsInstanceOfType(value) ? value : Convert.ChangeType(value, p) };
            }
            else if (!withValue || orWithout)
            {
                m = Find(mb.GetType(), name, 0);
            }
            if (m == null)
            {
                return false;
            }
            object result = m.Invoke(mb, args);
            if (result is IEnumerator routine)
            {
                mb.StartCoroutine(routine);
            }
            return true;
        }

        /// <summary>Awake then OnEnable, once, for a component on an active object.</summary>
        internal static void Wake(Component c)
        {
            if (c.awoken || c.destroyed)
            {
                return;
            }
            c.awoken = true;
            if (c is MonoBehaviour mb)
            {
                Call(mb, "Awake", false, null, false);
                if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
                {
                    Call(mb, "OnEnable", false, null, false);
                }
            }
        }

        internal static void Activate(GameObject go)
        {
            if (loading)
            {
                return;
            }
            foreach (GameObject g in Tree(go).Where(g => g.activeInHierarchy).ToList())
            {
                foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>())
                {
                    if (!mb.awoken)
                    {
                        Wake(mb);
                    }
                    else if (mb.enabled && !mb.destroyed)
                    {
                        Call(mb, "OnEnable", false, null, false);
                    }
                }
            }
        }

        /// <summary>OnDisable for the subtree that was active; its coroutines stop.</summary>
        internal static void Deactivate(GameObject go)
        {
            foreach (GameObject g in Tree(go).Where(g => g == go || g.activeSelf).ToList())
            {
                foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>())
                {
                    if (mb.awoken && mb.enabled)
                    {
                        Call(mb, "OnDisable", false, null, false);
                    }
                    StopCoroutines(mb);
                }
            }
        }

        internal static void WakeAll()
        {
            foreach (GameObject g in SceneObjects().Where(g => g.activeInHierarchy))
            {
                foreach (Component c in g.components.ToList())
                {
                    Wake(c);
                }
            }
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            coroutines.RemoveAll(c => c.owner == (object)mb);
        }

        internal static GameObject Clone(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(source.name);
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.localEulerAngles = source.transform.localEulerAngles;
            foreach (Component c in source.components.Where(c => !(c is Transform) && !c.destroyed))
            {
                Component d = (Component)c.Copy();
                d.owner = copy;
                d.awoken = false;
                if (d is MonoBehaviour mb)
                {
                    mb.started = false;
                }
                copy.components.Add(d);
            }
            foreach (Transform child in source.transform.children)
            {
                Clone(child.gameObject, copy.transform);
            }
            return copy;
        }

        /// <summary>
        /// No OnDestroy message is sent to any destroyed script here. Unity calls OnDestroy on each
        /// destroyed MonoBehaviour that had been awoken.
        /// </summary>
        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy)
                {
                    Deactivate(go);
                }
                foreach (GameObject g in Tree(go).ToList())
                {
                    foreach (Component c in g.components)
                    {
                        StopCoroutines(c as MonoBehaviour);
                        c.destroyed = true;
                    }
                    g.destroyed = true;
                    objects.Remove(g);
                }
                if (go.transform.parent != null)
                {
                    go.transform.parent.children.Remove(go.transform);
                }
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour mb)
                {
                    if (mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy)
                    {
                        Call(mb, "OnDisable", false, null, false);
                    }
                    StopCoroutines(mb);
                }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else
            {
                obj.destroyed = true;
            }
        }

        /// <summary>
        /// The box sits at the transform's position, sized by lossy scale and never rotated.
        /// Unity's box collider turns with its transform.
        /// </summary>
        static Bounds Box(BoxCollider b)
        {
            Vector3 s = Vector3.Scale(b.size, b.transform.lossyScale);
            return new Bounds(b.transform.position, s);
        }

        /// <summary>OnTriggerEnter on both sides when two enabled boxes, one a trigger, begin to overlap.</summary>
        internal static void CheckTriggers()
        {
            // In this stub neither side needs a Rigidbody and colliders of other shapes take no
            // part. Neither OnTriggerStay nor OnTriggerExit is ever sent; only the start of an
            // overlap is reported. Unity requires a Rigidbody on one side and sends all three
            // messages.
            List<BoxCollider> boxes = SceneObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.GetComponents<BoxCollider>()).Where(b => b.enabled).ToList();
            HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
            List<KeyValuePair<Collider, Collider>> entered = new List<KeyValuePair<Collider, Collider>>();
            List<Bounds> bounds = boxes.Select(Box).ToList();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    BoxCollider a = boxes[i];
                    BoxCollider b = boxes[j];
                    if ((!a.isTrigger && !b.isTrigger) || a.gameObject == b.gameObject || !bounds[i].Intersects(bounds[j]))
                    {
                        continue;
                    }
                    KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(a, b);
                    now.Add(pair);
                    if (!touching.Contains(pair))
                    {
                        entered.Add(pair);
                    }
                }
            }
            touching.Clear();
            touching.UnionWith(now);
            foreach (KeyValuePair<Collider, Collider> pair in entered)
            {
                SendTrigger(pair.Key, pair.Value);
                SendTrigger(pair.Value, pair.Key);
            }
        }

        static void SendTrigger(Collider to, Collider other)
        {
            if (to && other)
            {
                Broadcast(to.gameObject, "OnTriggerEnter", true, other, false);
            }
        }

        /// <summary>Calls the message on every MonoBehaviour of an active object; true if one had it.</summary>
        internal static bool Broadcast(GameObject go, string name, bool withValue, object value, bool orWithout)
        {
            bool found = false;
            if (go && go.activeInHierarchy)
            {
                foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
                {
                    found |= Call(mb, name, withValue, value, orWithout);
                }
            }
            return found;
        }

        static List<MonoBehaviour> Behaviours()
        {
            return SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList();
        }

        /// <summary>One frame: Start, triggers, Update, Invoke, coroutines, end of frame.</summary>
        internal static void Frame(float step)
        {
            Time.frameCount++;
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;
            WakeAll();
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (!mb.started && mb.awoken && mb.isActiveAndEnabled && !mb.destroyed)
                {
                    mb.started = true;
                    Call(mb, "Start", false, null, false);
                }
            }
            CheckTriggers();
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (mb.started && !mb.destroyed && mb.isActiveAndEnabled)
                {
                    Call(mb, "Update", false, null, false);
                }
            }
            foreach (var due in invokes.Where(i => i.Value.Value <= Time.time).ToList())
            {
                invokes.Remove(due);
                if (due.Key)
                {
                    Call(due.Key, due.Value.Key, false, null, false);
                }
            }
            Resume();
            foreach (Object due in destroyQueue.ToList())
            {
                destroyQueue.Remove(due);
                DestroyNow(due);
            }
            if (pendingScene.HasValue)
            {
                Scene next = pendingScene.Value;
                pendingScene = null;
                Load(next);
            }
        }

        static void Resume()
        {
            foreach (Coroutine c in coroutines.ToList())
            {
                if (!c.done && coroutines.Contains(c) && c.Ready())
                {
                    c.Step();
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        /// <summary>Every object not kept by DontDestroyOnLoad goes; the host builds the new scene.</summary>
        internal static void Load(Scene scene)
        {
            foreach (GameObject g in SceneObjects().Where(g => g.transform.parent == null && !g.persistent))
            {
                DestroyNow(g);
            }
            activeScene = scene;
            Player.LoadedScenes.Add(scene.name != "" ? scene.name : scene.buildIndex.ToString());
            loading = true;
            try
            {
                // Scene-loaded handlers, including the host's builder, run while Activate is held
                // off. The new objects get Awake and OnEnable only afterwards, in WakeAll. In
                // Unity those calls come before sceneLoaded.
                SceneManager.RaiseLoaded(scene);
            }
            finally
            {
                loading = false;
            }
            WakeAll();
        }
    }
}
