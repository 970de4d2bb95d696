// Stand-in for iTween, the free motion library: a small working replacement written from what the
// game's scripts call. Each tween is a component on its object that moves, turns, scales or shakes
// it over the engine's frames and sends its oncomplete message when it ends.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    /// <summary>
    /// Only eight of iTween's many ease types exist in this stub.
    /// </summary>
    public enum EaseType { linear, easeInCubic, easeInOutExpo, easeOutBounce, easeInBounce, easeOutElastic, easeOutSine, spring }
    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    bool begun, paused, turns;
    float elapsed, delay, time;
    Vector3 from, to;

    /// <summary>
    /// An unpaired last argument is silently dropped here, whereas iTween logs an error and returns
    /// null for an odd count.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable(System.StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, "move", args);
    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, "rotate", args);
    public static void RotateBy(GameObject target, Hashtable args) => Launch(target, "rotate", args).turns = true;
    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, "scale", args);
    public static void ShakePosition(GameObject target, Hashtable args) => Launch(target, "shake", args);

    public static void Pause(GameObject target) { foreach (var t in Tweens(target)) t.paused = true; }
    public static void Resume(GameObject target) { foreach (var t in Tweens(target)) t.paused = false; }
    public static void Stop(GameObject target) { foreach (var t in Tweens(target)) Destroy(t); }

    static iTween[] Tweens(GameObject target) => System.Array.FindAll(target.GetComponents<iTween>(), t => !t.dying);

    static iTween Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (var t in Tweens(target))
            if (t.kind == kind) Destroy(t);
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        tween.delay = Number("delay", 0, args);
        return tween;
    }

    static float Number(string key, float otherwise, Hashtable args) => args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : otherwise;

    bool Local => args.ContainsKey("islocal") && (bool)args["islocal"];

    Vector3 Value
    {
        get => kind == "rotate" ? transform.localRotation.eulerAngles : kind == "scale" ? transform.localScale : kind == "shake" || Local ? transform.localPosition : transform.position;
        set
        {
            if (kind == "rotate") transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
            else if (kind == "scale") transform.localScale = value;
            else if (kind == "shake" || Local) transform.localPosition = value;
            else transform.position = value;
        }
    }

    void Begin()
    {
        begun = true;
        from = to = Value;
        if (args.ContainsKey("position")) to = (Vector3)args["position"];
        to = new Vector3(Number("x", to.x, args), Number("y", to.y, args), Number("z", to.z, args));
        // RotateTo takes the shorter way round to its angle; RotateBy turns by whole turns
        if (turns) to.z = from.z + Number("z", 0, args) * 360;
        else if (kind == "rotate") to.z = Near(from.z, to.z);
        time = args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", 1, args) : Number("time", 1, args);
    }

    void Update()
    {
        if (paused) return;
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        if (!begun) Begin();
        float t = time > 0 ? (elapsed - delay) / time : 1;
        var loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
        if (t >= 1 && loop == LoopType.none)
        {
            Value = kind == "shake" ? from : to;
            Destroy(this);
            var receiver = args["oncompletetarget"] as GameObject ?? gameObject;
            if (args.ContainsKey("oncomplete")) receiver.SendMessage((string)args["oncomplete"]);
            return;
        }
        if (t >= 1 && time > 0)
        {
            int periods = (int)t;
            elapsed -= periods * time;
            t -= periods;
            if (loop == LoopType.pingPong && periods % 2 == 1) (from, to) = (to, from);
        }
        if (kind == "shake")
        {
            var amount = (Vector3)args["amount"] * (1 - t);
            Value = from + new Vector3(amount.x * Wobble(), amount.y * Wobble(), amount.z * Wobble());
        }
        else Value = from + (to - from) * Ease(args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.linear, t);
    }

    static float Near(float from, float to) => to - from < -180 ? to + 360 : to - from > 180 ? to - 360 : to;

    static float Wobble() => Random.Range(-100, 101) / 100f;

    /// <summary>
    /// The bounce, elastic and spring curves here are simple cosine forms, unlike iTween's own
    /// curves. Update eases linearly when no easetype is given, whereas iTween defaults to
    /// easeOutExpo.
    /// </summary>
    static float Ease(EaseType ease, float t)
    {
        if (t <= 0) return 0;
        switch (ease)
        {
            case EaseType.easeInCubic: return t * t * t;
            case EaseType.easeInOutExpo: return t < 0.5f ? (float)System.Math.Pow(2, 20 * t - 10) / 2 : 1 - (float)System.Math.Pow(2, 10 - 20 * t) / 2;
            case EaseType.easeOutBounce: return 1 - (float)System.Math.Abs(System.Math.Cos(t * 3.5 * System.Math.PI)) * (1 - t) * (1 - t);
            case EaseType.easeInBounce: return 1 - Ease(EaseType.easeOutBounce, 1 - t);
            case EaseType.easeOutElastic: return 1 - (float)System.Math.Cos(t * 3 * System.Math.PI) * (1 - t) * (1 - t) * (1 - t);
            case EaseType.easeOutSine: return (float)System.Math.Sin(t * System.Math.PI / 2);
            case EaseType.spring: return 1 - (float)System.Math.Cos(t * 2.5 * System.Math.PI) * (1 - t) * (1 - t);
            default: return t;
        }
    }
}
