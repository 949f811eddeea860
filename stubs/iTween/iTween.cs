// Stand-in for the iTween tweening plug-in: a small working replacement covering only the calls
// the game's scripts make. Each tween runs as an iTween component on its object over later frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
        spring,
        easeOutExpo,
        easeInBounce,
        easeOutBounce,
        easeInOutBounce
    }

    public enum LoopType
    {
        none,
        loop,
        pingPong
    }

    private string kind;
    private string method;
    private Hashtable args;
    private float duration;
    private float delayLeft;
    private float speed;
    private bool isLocal;
    private EaseType easeType;
    private LoopType loopType;
    private float elapsed;
    private bool running;
    private bool stopped;
    private bool isPaused;
    private bool reversed;
    private Vector3 from;
    private Vector3 to;
    private List<Vector3> points;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[Convert.ToString(args[i], CultureInfo.InvariantCulture)] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, "move", "MoveTo");
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, args, "scale", "ScaleTo");
    }

    public static void RotateTo(GameObject target, Hashtable args)
    {
        Launch(target, args, "rotate", "RotateTo");
    }

    public static void RotateBy(GameObject target, Hashtable args)
    {
        Launch(target, args, "rotate", "RotateBy");
    }

    public static void RotateAdd(GameObject target, Hashtable args)
    {
        Launch(target, args, "rotate", "RotateAdd");
    }

    public static void ShakeRotation(GameObject target, Hashtable args)
    {
        Launch(target, args, "shake", "ShakeRotation");
    }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.Remove();
        }
    }

    public static void Pause(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.isPaused = true;
        }
    }

    public static void Resume(GameObject target)
    {
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.isPaused = false;
        }
    }

    static void Launch(GameObject target, Hashtable args, string kind, string method)
    {
        if (args == null)
        {
            args = Hash();
        }
        foreach (iTween old in target.GetComponents<iTween>())
        {
            if (old.stopped || old.kind != kind)
            {
                continue;
            }
            if (old.method == method && SameArgs(old.args, args))
            {
                return;
            }
        }
        iTween tween = target.AddComponent<iTween>();
        tween.Setup(kind, method, args);
        if (tween.delayLeft <= 0f)
        {
            tween.Conflicts();
        }
    }

    // When a tween starts (after its delay) it replaces the tweens of its kind on the object that
    // are running or about to, not those still waiting out a delay.
    void Conflicts()
    {
        foreach (iTween old in gameObject.GetComponents<iTween>())
        {
            if (old != this && !old.stopped && old.kind == kind && (old.running || old.delayLeft <= 0f))
            {
                old.Remove();
            }
        }
    }

    void Setup(string kind, string method, Hashtable args)
    {
        this.kind = kind;
        this.method = method;
        this.args = args;
        duration = GetFloat(args, "time", 1f);
        speed = GetFloat(args, "speed", 0f);
        delayLeft = GetFloat(args, "delay", 0f);
        isLocal = args["islocal"] != null && Convert.ToBoolean(args["islocal"], CultureInfo.InvariantCulture);
        // An ease name that iTween knows but this enum lacks falls back to easeOutExpo here
        // without any error. The plug-in itself offers many more curves.
        easeType = ParseEnum(args["easetype"], EaseType.easeOutExpo);
        loopType = ParseEnum(args["looptype"], LoopType.none);
    }

    void Remove()
    {
        stopped = true;
        Destroy(this);
    }

    void Update()
    {
        if (stopped || isPaused)
        {
            return;
        }
        // The ignoretimescale argument is never read, so tweens always follow scaled time. iTween
        // can run on real time when that argument is set.
        float dt = Time.deltaTime;
        if (delayLeft > 0f)
        {
            delayLeft -= dt;
            if (delayLeft > 0f)
            {
                return;
            }
            dt = -delayLeft;
            delayLeft = 0f;
        }
        if (!running)
        {
            Conflicts();
            Begin();
            running = true;
        }
        elapsed += dt;
        float p = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
        Apply(reversed ? 1f - p : p);
        if (p < 1f)
        {
            return;
        }
        if (loopType == LoopType.loop)
        {
            elapsed = 0f;
        }
        else if (loopType == LoopType.pingPong)
        {
            elapsed = 0f;
            reversed = !reversed;
        }
        else
        {
            Finish();
        }
    }

    // Captures the start values, works out the end values and, when a speed is given, the time.
    void Begin()
    {
        from = Read();
        to = from;
        float distance;
        if (kind == "move")
        {
            Vector3[] path = args["path"] as Vector3[];
            if (path != null && path.Length > 0)
            {
                // The path is followed as straight segments between its points, as PointAt walks
                // them. iTween instead draws a smooth curve through the points.
                points = new List<Vector3>();
                points.Add(from);
                points.AddRange(path);
                to = path[path.Length - 1];
                distance = PathLength();
            }
            else
            {
                to = Target(from, args, "position");
                distance = Vector3.Distance(from, to);
            }
        }
        else if (kind == "scale")
        {
            to = Target(from, args, "scale");
            distance = Vector3.Distance(from, to);
        }
        else if (kind == "shake")
        {
            distance = Amount(args).magnitude;
        }
        else
        {
            if (method == "RotateTo")
            {
                // Only x, y and z are read for RotateTo; the rotation argument that iTween accepts
                // is ignored here. Without x, y or z the goal equals the start, so the object
                // stays put.
                Vector3 goal = Target(from, args);
                to = from + new Vector3(Mathf.DeltaAngle(from.x, goal.x), Mathf.DeltaAngle(from.y, goal.y), Mathf.DeltaAngle(from.z, goal.z));
            }
            else if (method == "RotateBy")
            {
                to = from + Amount(args) * 360f;
            }
            else
            {
                to = from + Amount(args);
            }
            distance = Vector3.Distance(from, to);
        }
        if (speed > 0f)
        {
            duration = distance / speed;
        }
    }

    // Sets the value at fraction p (0 = start, 1 = end) of the tween.
    void Apply(float p)
    {
        if (kind == "shake")
        {
            Vector3 amount = Amount(args) * (1f - p);
            Write(from + new Vector3(UnityEngine.Random.Range(-amount.x, amount.x),
                UnityEngine.Random.Range(-amount.y, amount.y), UnityEngine.Random.Range(-amount.z, amount.z)));
            return;
        }
        float f = Ease(easeType, p);
        if (points != null)
        {
            Write(PointAt(Mathf.Clamp01(f)));
            return;
        }
        Write(from + (to - from) * f);
    }

    void Finish()
    {
        Write(kind == "shake" ? from : to);
        stopped = true;
        // Only oncomplete and oncompletetarget are honoured here. The oncompleteparams value is
        // not passed on, and onstart and onupdate callbacks are never called; iTween supports all
        // of these.
        string message = args["oncomplete"] as string;
        if (!string.IsNullOrEmpty(message))
        {
            GameObject receiver = args["oncompletetarget"] as GameObject;
            (receiver != null ? receiver : gameObject).SendMessage(message);
        }
        Destroy(this);
    }

    Vector3 Read()
    {
        if (kind == "move")
        {
            return isLocal ? transform.localPosition : transform.position;
        }
        if (kind == "scale")
        {
            return transform.localScale;
        }
        return isLocal ? transform.localEulerAngles : transform.eulerAngles;
    }

    void Write(Vector3 value)
    {
        if (kind == "move")
        {
            if (isLocal)
            {
                transform.localPosition = value;
            }
            else
            {
                transform.position = value;
            }
        }
        else if (kind == "scale")
        {
            transform.localScale = value;
        }
        else if (isLocal)
        {
            transform.localEulerAngles = value;
        }
        else
        {
            transform.eulerAngles = value;
        }
    }

    float PathLength()
    {
        float length = 0f;
        for (int i = 1; i < points.Count; i++)
        {
            length += Vector3.Distance(points[i - 1], points[i]);
        }
        return length;
    }

    Vector3 PointAt(float f)
    {
        float left = f * PathLength();
        for (int i = 1; i < points.Count; i++)
        {
            float segment = Vector3.Distance(points[i - 1], points[i]);
            if (left <= segment && segment > 0f)
            {
                return points[i - 1] + (points[i] - points[i - 1]) * (left / segment);
            }
            left -= segment;
        }
        return points[points.Count - 1];
    }

    // The start value, or the vector under the key where one is given, then any of x, y and z, put in place.
    static Vector3 Target(Vector3 start, Hashtable args, string vectorKey = null)
    {
        // A Transform under the key, which iTween also accepts as a target, is ignored here and
        // the start value is kept.
        Vector3 v = vectorKey != null && args[vectorKey] is Vector3 ? (Vector3)args[vectorKey] : start;
        v.x = GetFloat(args, "x", v.x);
        v.y = GetFloat(args, "y", v.y);
        v.z = GetFloat(args, "z", v.z);
        return v;
    }

    /// <summary>
    /// RotateBy, RotateAdd and ShakeRotation read only x, y and z here. The amount argument that
    /// iTween takes for them is ignored, which gives zero when amount alone is set.
    /// </summary>
    static Vector3 Amount(Hashtable args)
    {
        return Target(Vector3.zero, args);
    }

    static float GetFloat(Hashtable args, string key, float fallback)
    {
        object value = args[key];
        return value == null ? fallback : Convert.ToSingle(value, CultureInfo.InvariantCulture);
    }

    static T ParseEnum<T>(object value, T fallback) where T : struct
    {
        if (value is T)
        {
            return (T)value;
        }
        T parsed;
        if (value is string && Enum.TryParse((string)value, true, out parsed))
        {
            return parsed;
        }
        return fallback;
    }

    static bool SameArgs(Hashtable a, Hashtable b)
    {
        if (a.Count != b.Count)
        {
            return false;
        }
        foreach (DictionaryEntry entry in a)
        {
            if (!b.ContainsKey(entry.Key) || !SameValue(entry.Value, b[entry.Key]))
            {
                return false;
            }
        }
        return true;
    }

    static bool SameValue(object a, object b)
    {
        if (a == null || b == null)
        {
            return a == null && b == null;
        }
        if (IsNumber(a) && IsNumber(b))
        {
            return Convert.ToSingle(a) == Convert.ToSingle(b);
        }
        Array x = a as Array;
        Array y = b as Array;
        if (x != null && y != null)
        {
            if (x.Length != y.Length)
            {
                return false;
            }
            for (int i = 0; i < x.Length; i++)
            {
                if (!SameValue(x.GetValue(i), y.GetValue(i)))
                {
                    return false;
                }
            }
            return true;
        }
        return a.Equals(b);
    }

    static bool IsNumber(object value)
    {
        return value is int || value is float || value is double;
    }

    static float Ease(EaseType type, float t)
    {
        switch (type)
        {
            case EaseType.spring:
                // Damped swing that passes the target once and settles on it at t = 1.
                return t >= 1f ? 1f : 1f - Mathf.Cos(t * Mathf.PI * 2.5f) * Mathf.Pow(2.71828f, -5f * t);
            case EaseType.easeOutExpo:
                return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
            case EaseType.easeInBounce:
                return 1f - BounceOut(1f - t);
            case EaseType.easeOutBounce:
                return BounceOut(t);
            case EaseType.easeInOutBounce:
                return t < 0.5f ? (1f - BounceOut(1f - 2f * t)) / 2f : (1f + BounceOut(2f * t - 1f)) / 2f;
            default:
                return t;
        }
    }

    // Four parabolic arcs of shrinking height, each touching 1 at its ends.
    static float BounceOut(float t)
    {
        const float k = 7.5625f;
        if (t < 1f / 2.75f)
        {
            return k * t * t;
        }
        if (t < 2f / 2.75f)
        {
            t -= 1.5f / 2.75f;
            return k * t * t + 0.75f;
        }
        if (t < 2.5f / 2.75f)
        {
            t -= 2.25f / 2.75f;
            return k * t * t + 0.9375f;
        }
        t -= 2.625f / 2.75f;
        return k * t * t + 0.984375f;
    }
}
