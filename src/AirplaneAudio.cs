/*
 * Builds a looping AudioSource on a new, unparented GameObject named after the clip and routed to
 * the given mixer group, without starting playback.
 */
using UnityEngine;
using UnityEngine.Audio;

public class AirplaneAudio : MonoBehaviour
{
    public AudioSource CreateAudioSource(AudioClip clip, AudioMixerGroup audioMixer)
    {
        GameObject newSource = new GameObject(clip.name);
        AudioSource source = newSource.AddComponent<AudioSource>();
        source.clip = clip;
        source.loop = true;
        source.outputAudioMixerGroup = audioMixer;
        return source;
    }

    void Awake()
    {
    }
}
