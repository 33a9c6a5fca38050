/*
 * A lazily created singleton component that plays clips from Resources/Sound through a single
 * AudioSource.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    static AudioManager _instance;

    public static AudioManager Instance
    {
        get
        {
            // Unity's bool test is false for a destroyed component too, so a destroyed instance is
            // replaced.
            if (!_instance)
                _instance = new GameObject("AudioManager").AddComponent<AudioManager>();
            return _instance;
        }
    }

    public void PlaySound(string name, bool loop)
    {
        AudioSource source = GetComponent<AudioSource>();
        if (!source)
            source = gameObject.AddComponent<AudioSource>();
        // The one source is reused, so each call replaces whatever clip was playing.
        source.clip = Resources.Load<AudioClip>("Sound/" + name);
        source.loop = loop;
        source.Play();
    }
}
