// Stand-in for the iTween tweening library: ValueTo really tweens a value over frames (after its
// delay, with its ease) and calls its onupdate and oncomplete methods by name on their targets.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutCubic, easeOutBack }

    private float from, to, time, delay, elapsed;
    private EaseType ease;
    private GameObject updateTarget, completeTarget;
    private string onUpdate, onComplete;
    private bool stopped;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void Init(GameObject target) { }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.from = Number(args["from"]);
        tween.to = Number(args["to"]);
        tween.time = args.ContainsKey("time") ? Number(args["time"]) : 1f;
        tween.delay = args.ContainsKey("delay") ? Number(args["delay"]) : 0f;
        // A missing easetype gives easeOutCubic here, whereas real iTween's default ease is
        // easeOutExpo.
        tween.ease = args["easetype"] is EaseType e ? e : EaseType.easeOutCubic;
        tween.onUpdate = args["onupdate"] as string;
        tween.onComplete = args["oncomplete"] as string;
        tween.updateTarget = args["onupdatetarget"] as GameObject ?? target;
        tween.completeTarget = args["oncompletetarget"] as GameObject ?? target;
    }

    public static void Stop(GameObject target) { Stop(target, null); }

    /// <summary>
    /// The type argument is ignored and every iTween on the target stops, unlike real iTween, which
    /// stops only tweens of that type.
    /// </summary>
    public static void Stop(GameObject target, string type)
    {
        foreach (iTween c in target.GetComponents<iTween>()) { c.stopped = true; Destroy(c); }
    }

    private static float Number(object o) { return o == null ? 0f : Convert.ToSingle(o); }

    private void Update()
    {
        if (stopped) return;
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        float t = time <= 0 ? 1f : Math.Min(1f, (elapsed - delay) / time);
        float value = from + (to - from) * Ease(t);
        if (onUpdate != null && updateTarget) updateTarget.SendMessage(onUpdate, value);
        if (t >= 1f)
        {
            stopped = true;
            Destroy(this);
            if (onComplete != null && completeTarget) completeTarget.SendMessage(onComplete);
        }
    }

    private float Ease(float t)
    {
        switch (ease)
        {
            case EaseType.linear: return t;
            case EaseType.easeOutBack:
                float s = 1.70158f, u = t - 1;
                return u * u * ((s + 1) * u + s) + 1;
            default:
                float c = t - 1;
                return c * c * c + 1;
        }
    }
}
