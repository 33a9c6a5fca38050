// Stand-in for Unity's player loop: the host calls Tick for each frame.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static List<(MonoBehaviour owner, IEnumerator routine, float resumeAt)> _waiting = new List<(MonoBehaviour, IEnumerator, float)>();

        public static void Tick(float seconds)
        {
            Time.deltaTime = seconds;
            Time.time += seconds;
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components)
                        if (c is MonoBehaviour)
                            behaviours.Add((MonoBehaviour)c);
            foreach (MonoBehaviour b in behaviours)
            {
                if (b && b.gameObject.activeInHierarchy)
                {
                    if (!b.started)
                        b.Send("Start");
                    b.started = true;
                    b.Send("Update");
                }
            }
            foreach (var waiting in _waiting.ToArray())
            {
                if (waiting.resumeAt <= Time.time)
                {
                    _waiting.Remove(waiting);
                    if (waiting.owner && waiting.owner.gameObject.activeInHierarchy)
                        Resume(waiting.owner, waiting.routine);
                }
            }
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext())
                return;
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            // Any yielded value other than WaitForSeconds waits zero time, so it can resume within
            // the same Tick; Unity resumes a yielded null on the next frame.
            _waiting.Add((owner, routine, Time.time + (wait != null ? wait.seconds : 0f)));
        }

        // A fresh engine: every object destroyed, no coroutine waiting, the clock at 0.
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
                Object.Destroy(go);
            _waiting.Clear();
            Time.time = 0f;
            Time.deltaTime = 0f;
        }
    }
}
