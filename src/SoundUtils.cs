/*
 * One-shot sounds go through a single shared AudioSource made on first use; loops and fades work
 * on a source the caller passes.
 */
using System.Collections;
using UnityEngine;

public static class SoundUtils
{
    private static AudioSource sharedSource;
    private static System.Random random = new System.Random();

    private static AudioSource GetSource()
    {
        if (sharedSource == null)
        {
            // A destroyed source object compares equal to null in Unity, so a new one is made
            // here.
            sharedSource = new GameObject("SoundUtils").AddComponent<AudioSource>();
        }
        return sharedSource;
    }

    public static void PlaySound(AudioClip clip, float volume)
    {
        if (clip == null)
        {
            return;
        }
        GetSource().PlayOneShot(clip, volume);
    }

    public static void PlaySound(AudioClip[] clips, float volume)
    {
        if (clips == null || clips.Length == 0)
        {
            return;
        }
        // random.Next(n) returns 0 to n-1, so every clip can be picked; e.g. three clips give
        // index 0, 1 or 2.
        PlaySound(clips[random.Next(clips.Length)], volume);
    }

    public static void PlaySoundLoop(AudioSource source, AudioClip clip, float volume)
    {
        source.clip = clip;
        source.volume = volume;
        source.loop = true;
        source.Play();
    }

    public static IEnumerator FadeOutStopLoop(AudioSource source, float time)
    {
        float startVolume = source.volume;
        float passed = 0;
        while (passed < time && source != null)
        {
            // Volume falls linearly with time: halfway through it is half the start volume.
            source.volume = startVolume*(1 - passed/time);
            yield return null;
            passed += Time.deltaTime;
        }
        // A source destroyed mid-fade ends the coroutine without being touched again.
        if (source == null)
        {
            yield break;
        }
        source.Stop();
        // The start volume is put back after stopping, so the source keeps its old volume for
        // later use.
        source.volume = startVolume;
    }
}
