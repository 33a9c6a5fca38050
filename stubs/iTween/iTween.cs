// Stand-in for the iTween tweening plug-in: ValueTo runs linearly, frame by frame, on a component of the target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    float _from, _to, _time, _elapsed;
    string _onUpdate, _onComplete;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    // Sends "onupdate" with the value each frame and "oncomplete" at the end, to the target.
    public static void ValueTo(GameObject target, Hashtable args)
    {
        iTween tween = target.AddComponent<iTween>();
        tween._from = Convert.ToSingle(args["from"]);
        tween._to = Convert.ToSingle(args["to"]);
        tween._time = Convert.ToSingle(args["time"]);
        tween._onUpdate = args["onupdate"] as string;
        tween._onComplete = args["oncomplete"] as string;
    }

    public static void Stop(GameObject target)
    {
        for (iTween tween = target.GetComponent<iTween>(); tween; tween = target.GetComponent<iTween>())
            Destroy(tween);
    }

    void Update()
    {
        _elapsed += Time.deltaTime;
        float t = _time > 0f ? Math.Min(1f, _elapsed / _time) : 1f;
        if (_onUpdate != null)
            gameObject.SendMessage(_onUpdate, _from + (_to - _from) * t);
        if (t >= 1f)
        {
            Destroy(this);
            if (_onComplete != null)
                gameObject.SendMessage(_onComplete);
        }
    }
}
