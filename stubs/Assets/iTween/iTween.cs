// Stand-in for the iTween asset: each call adds an iTween component to the object, which reads the
// Hashtable options (position/scale/rotation or x/y/z, amount, time, delay, easetype, islocal,
// from/to, onstart/onupdate/oncomplete with their target and params), advances with the frame loop,
// and calls the callbacks by name through SendMessage (default target: the tweened object).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// Only six ease names are defined in this stub, so an easetype string naming any other iTween
    /// curve, such as easeOutQuad or spring, makes Enum.Parse throw here, while iTween accepts it.
    /// </summary>
    public enum EaseType { linear, easeInQuad, easeInSine, easeOutExpo, easeInOutExpo, easeOutBack }

    enum Kind { Move, MoveBy, Scale, Rotate, Value }

    static readonly List<iTween> running = new List<iTween>();

    Kind kind;
    Hashtable args;
    float time = 1f, delay, elapsed, lastF;
    bool local, started;
    EaseType ease = EaseType.easeOutExpo;
    Vector3 from, to;
    float fromValue, toValue;

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Move); }
    public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveBy); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Rotate); }
    public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Value); }

    public static void ScaleTo(GameObject target, Vector3 scale, float time)
    {
        Hashtable args = new Hashtable();
        args["scale"] = scale;
        args["time"] = time;
        ScaleTo(target, args);
    }

    /// <summary>Puts the object at the given position now and moves it back to where it was.</summary>
    public static void MoveFrom(GameObject target, Hashtable args)
    {
        args = Clean(args);
        bool isLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
        Vector3 original = isLocal ? target.transform.localPosition : target.transform.position;
        Vector3 start = Target(args, "position", original);
        if (isLocal) target.transform.localPosition = start; else target.transform.position = start;
        args["position"] = original;
        Launch(target, args, Kind.Move);
    }

    /// <summary>Stops every tween running on the object, without their oncomplete.</summary>
    public static void Stop(GameObject target)
    {
        foreach (iTween tween in running.ToArray())
            if (tween != null && tween.gameObject == target) Destroy(tween);
    }

    static void Launch(GameObject target, Hashtable args, Kind kind)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = Clean(args);
        // Only time, delay, islocal and easetype are read here. A "speed" key is ignored, so the
        // duration stays at time (default 1), whereas iTween derives the duration from speed when
        // it is given. A "looptype" key is also ignored, so every tween runs once and ends,
        // whereas iTween repeats loop and pingPong tweens.
        if (tween.args.ContainsKey("time")) tween.time = Convert.ToSingle(tween.args["time"]);
        if (tween.args.ContainsKey("delay")) tween.delay = Convert.ToSingle(tween.args["delay"]);
        if (tween.args.ContainsKey("islocal")) tween.local = (bool)tween.args["islocal"];
        object ease = tween.args["easetype"];
        if (ease is EaseType) tween.ease = (EaseType)ease;
        else if (ease is string) tween.ease = (EaseType)Enum.Parse(typeof(EaseType), (string)ease, true);
        running.Add(tween);
    }

    // iTween reads its keys case-blind ("easeType" is "easetype"); "local" is also taken as "islocal".
    static Hashtable Clean(Hashtable args)
    {
        Hashtable clean = new Hashtable();
        foreach (DictionaryEntry e in args) clean[((string)e.Key).ToLowerInvariant()] = e.Value;
        if (clean.ContainsKey("local") && !clean.ContainsKey("islocal")) clean["islocal"] = clean["local"];
        return clean;
    }

    // A full Vector3 (or a Transform's) under key, else the current value with x/y/z replaced.
    static Vector3 Target(Hashtable args, string key, Vector3 current)
    {
        object v = args[key];
        if (v is Vector3) return (Vector3)v;
        if (v is Transform) return key == "scale" ? ((Transform)v).localScale : ((Transform)v).position;
        if (args.ContainsKey("x")) current.x = Convert.ToSingle(args["x"]);
        if (args.ContainsKey("y")) current.y = Convert.ToSingle(args["y"]);
        if (args.ContainsKey("z")) current.z = Convert.ToSingle(args["z"]);
        return current;
    }

    // Without a delay the tween starts (and stops the older one of its kind on the object) in Start, before this frame's Updates.
    void Start() { if (delay <= 0f) Begin(); }

    void Begin()
    {
        started = true;
        foreach (iTween other in running.ToArray())
            if (other != this && other != null && other.started && other.kind == kind && other.gameObject == gameObject)
            {
                other.enabled = false;
                Destroy(other);
            }
        Transform t = transform;
        switch (kind)
        {
            case Kind.Move:
                from = local ? t.localPosition : t.position;
                to = Target(args, "position", from);
                break;
            case Kind.MoveBy:
                // The amount (or x/y/z) is moved along the object's own axes, as Transform.Translate does.
                to = Target(args, "amount", new Vector3(0f, 0f, 0f));
                break;
            case Kind.Scale:
                from = t.localScale;
                to = Target(args, "scale", from);
                break;
            case Kind.Rotate:
                from = local ? t.localEulerAngles : t.eulerAngles;
                Vector3 goal = Target(args, "rotation", from);
                // Each angle turns the short way round.
                to = new Vector3(from.x + Short(goal.x - from.x), from.y + Short(goal.y - from.y), from.z + Short(goal.z - from.z));
                break;
            case Kind.Value:
                fromValue = Convert.ToSingle(args["from"]);
                toValue = Convert.ToSingle(args["to"]);
                break;
        }
        Callback("onstart", null);
    }

    static float Short(float d)
    {
        d %= 360f;
        if (d > 180f) d -= 360f;
        if (d < -180f) d += 360f;
        return d;
    }

    void Update()
    {
        // The tween always advances by the scaled Time.deltaTime, so "ignoretimescale" has no
        // effect in this stub, whereas iTween keeps animating at real-time speed when that option
        // is true.
        float dt = Time.deltaTime;
        if (!started)
        {
            delay -= dt;
            if (delay > 0f) return;
            dt = -delay;
            Begin();
        }
        elapsed += dt;
        bool done = elapsed >= time;
        float f = Ease(done ? 1f : elapsed / time), step = f - lastF;
        lastF = f;
        Vector3 v = new Vector3(from.x + (to.x - from.x) * f, from.y + (to.y - from.y) * f, from.z + (to.z - from.z) * f);
        Transform t = transform;
        switch (kind)
        {
            case Kind.MoveBy:
                t.Translate(to * step);
                break;
            case Kind.Move:
                if (local) t.localPosition = v; else t.position = v;
                break;
            case Kind.Scale:
                t.localScale = v;
                break;
            case Kind.Rotate:
                if (local) t.localRotation = Quaternion.Euler(v); else t.rotation = Quaternion.Euler(v);
                break;
            case Kind.Value:
                Callback("onupdate", fromValue + (toValue - fromValue) * f);
                break;
        }
        if (kind != Kind.Value) Callback("onupdate", null);
        if (!done) return;
        running.Remove(this);
        Callback("oncomplete", null);
        Destroy(this);
    }

    void OnDestroy() { running.Remove(this); }

    void Callback(string name, object value)
    {
        string method = args[name] as string;
        if (method == null) return;
        GameObject target = args[name + "target"] as GameObject ?? gameObject;
        object param = value ?? args[name + "params"];
        if (param != null) target.SendMessage(method, param, SendMessageOptions.DontRequireReceiver);
        else target.SendMessage(method, SendMessageOptions.DontRequireReceiver);
    }

    float Ease(float v)
    {
        switch (ease)
        {
            case EaseType.easeInQuad: return v * v;
            case EaseType.easeInSine: return 1f - (float)Math.Cos(v * Math.PI / 2);
            case EaseType.easeOutExpo: return v >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * v);
            case EaseType.easeInOutExpo:
                if (v <= 0f || v >= 1f) return v;
                return v < 0.5f ? (float)Math.Pow(2, 20 * v - 10) / 2 : (2 - (float)Math.Pow(2, -20 * v + 10)) / 2;
            case EaseType.easeOutBack:
                float s = 1.70158f, u = v - 1f;
                return u * u * ((s + 1) * u + s) + 1f;
            default: return v;
        }
    }
}
