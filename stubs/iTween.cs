// Stand-in for the iTween motion library: MoveTo (to a position or along a path), RotateTo and
// ScaleTo over game time, with "easetype" and an "oncomplete" message sent to the moved object.
// A new tween of a kind replaces the running one on that object. Written from the game's callers.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInSine }

    string kind;
    Vector3[] points;
    float duration, elapsed;
    EaseType ease;
    string oncomplete;
    bool stopped;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }
    public static void MoveTo(GameObject target, Hashtable args)
    {
        var path = args["path"] as Vector3[];
        var to = path ?? new[] { (Vector3)args["position"] };
        Start(target, "move", new[] { target.transform.position }.Concat(to).ToArray(), args);
    }
    public static void RotateTo(GameObject target, Vector3 rotation, float time)
    {
        Start(target, "rotate", new[] { target.transform.localEulerAngles, rotation }, Hash("time", time));
    }
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Start(target, "scale", new[] { target.transform.localScale, (Vector3)args["scale"] }, args);
    }

    static void Start(GameObject target, string kind, Vector3[] points, Hashtable args)
    {
        foreach (var running in target.GetComponents<iTween>().Where(t => t.kind == kind)) { running.stopped = true; Destroy(running); }
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.points = points;
        // Only time, easetype, oncomplete, position, path and scale are read from the arguments
        // here, so options real iTween honours, such as delay and looptype, have no effect.
        tween.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
        tween.ease = args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear;
        tween.oncomplete = args["oncomplete"] as string;
    }

    void Update()
    {
        if (stopped) return;
        elapsed += Time.deltaTime;
        float t = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
        float eased = ease == EaseType.easeInSine ? 1 - (float)Math.Cos(t * Math.PI / 2) : t;
        var value = Along(eased);
        if (kind == "move") transform.position = value;
        else if (kind == "rotate") transform.localEulerAngles = value;
        else transform.localScale = value;
        if (t < 1) return;
        stopped = true;
        Destroy(this);
        if (oncomplete != null) gameObject.SendMessage(oncomplete);
    }

    /// <summary>The point at fraction f of the whole length of the polyline.</summary>
    Vector3 Along(float f)
    {
        // Path points are joined by straight segments at constant speed in this stub, while real
        // iTween moves along a curved spline through the path points.
        float total = 0;
        for (int i = 1; i < points.Length; i++) total += Vector3.Distance(points[i - 1], points[i]);
        float goal = f * total;
        for (int i = 1; i < points.Length; i++)
        {
            float length = Vector3.Distance(points[i - 1], points[i]);
            if (goal <= length && length > 0) return Vector3.Lerp(points[i - 1], points[i], goal / length);
            goal -= length;
        }
        return points[points.Length - 1];
    }
}
