/*
 * A sound set in the inspector: Play picks one of its clips at random and plays it at volume.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundSettings
{
    public AudioClip[] clips;
    public float volume = 1f;

    public void Play()
    {
        SoundUtils.PlaySound(clips, volume);
    }
}
