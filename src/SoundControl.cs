/*
 * Plays named clips on two AudioSources made in Awake: one for single sounds and UI sounds, and
 * one that loops weather sounds. Clips come from the clips list by exact name. A call before Awake
 * throws because both sources are still null.
 */
using System.Collections.Generic;
using UnityEngine;

// 声音控制
public class SoundControl : MonoBehaviour
{
    public static SoundControl Instance;
    public List<AudioClip> clips = new List<AudioClip>();
    private AudioSource soundSource;
    private AudioSource weatherSource;

    private void Awake()
    {
        Instance = this;
        soundSource = gameObject.AddComponent<AudioSource>();
        weatherSource = gameObject.AddComponent<AudioSource>();
    }

    public void PlaySoundUI(string name)
    {
        PlaySound(name);
    }

    public void PlaySound(string name)
    {
        // An unknown name sets a null clip, and each call replaces whatever this source was
        // playing.
        soundSource.clip = clips.Find(c => c.name == name);
        soundSource.Play();
    }

    /// <summary>
    /// Loops the weather sound until StopWeatherBG.
    /// </summary>
    public void PlaySoundWeatherBG(string name, float volume)
    {
        weatherSource.clip = clips.Find(c => c.name == name);
        // Only this source ever has loop set, which lets the state dump tell the weather sound
        // apart.
        weatherSource.loop = true;
        weatherSource.volume = volume;
        weatherSource.Play();
    }

    public void StopWeatherBG()
    {
        weatherSource.Stop();
    }
}
