// Stand-in for iTween: MoveTo, RotateTo and ScaleTo really run on scaled time towards the values in
// their Hash ("speed" wins over "time", as in iTween); a pingPong loop goes back and forth for ever.
// Easing is linear.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// MoveTo, RotateTo and ScaleTo each pass Run a start, an end and a setter, and an Engine ticker
/// calls that setter with the blend every frame.
/// </summary>
public class iTween
{
    public enum EaseType { linear, easeOutSine, easeOutElastic }
    public enum LoopType { none, loop, pingPong }

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        // An odd last argument is silently dropped, unlike iTween, which logs an error and returns
        // null.
        for (var i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) =>
        Run(target, args, target.transform.position, (Vector3)args["position"], v => target.transform.position = v);

    public static void RotateTo(GameObject target, Hashtable args)
    {
        var from = target.transform.eulerAngles;
        Run(target, args, from, new Vector3(Get(args, "x", from.x), Get(args, "y", from.y), Get(args, "z", from.z)), v => target.transform.eulerAngles = v);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        var from = target.transform.localScale;
        Run(target, args, from, new Vector3(Get(args, "x", from.x), Get(args, "y", from.y), Get(args, "z", from.z)), v => target.transform.localScale = v);
    }

    static float Get(Hashtable args, string key, float fallback) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

    static void Run(GameObject target, Hashtable args, Vector3 from, Vector3 to, Action<Vector3> apply)
    {
        var d = to - from;
        var distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        var time = args.ContainsKey("speed") ? distance / Get(args, "speed", 1f) : Get(args, "time", 1f);
        var loop = args.ContainsKey("loopType") ? (LoopType)args["loopType"] : LoopType.none;
        float elapsed = 0;
        var forward = true;
        Engine.AddTicker(target, dt =>
        {
            elapsed += dt;
            var p = time <= 0 ? 1f : Math.Min(1f, elapsed / time);
            Vector3 a = forward ? from : to, b = forward ? to : from;
            apply(p >= 1f ? b : new Vector3(a.x + (b.x - a.x) * p, a.y + (b.y - a.y) * p, a.z + (b.z - a.z) * p));
            if (p < 1f) return true;
            if (loop == LoopType.none) return false;
            elapsed = 0;
            if (loop == LoopType.pingPong) forward = !forward;
            return true;
        });
    }
}
