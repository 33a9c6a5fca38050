/*
 * A singleton created on first use of Instance. It fires secondEvent once for each whole second of
 * frame time it collects.
 */
using System;
using UnityEngine;

public class Oscillator : MonoBehaviour
{
    static Oscillator _instance;

    public static Oscillator Instance
    {
        get
        {
            if (!_instance)
                _instance = new GameObject("Oscillator").AddComponent<Oscillator>();
            return _instance;
        }
    }

    public static bool IsAvailable
    {
        // Unlike Instance, this never creates the object.
        get { return _instance; }
    }

    public event Action<int> secondEvent;
    float _elapsed;

    void Update()
    {
        _elapsed += Time.deltaTime;
        // A loop rather than an if: a 2.5-second frame fires twice and carries 0.5 over.
        while (_elapsed >= 1f)
        {
            _elapsed -= 1f;
            if (secondEvent != null)
                secondEvent(1);
        }
    }
}
