/*
 * Holds inspector-assigned audio clips for game events and a few helpers that play them. Awake
 * registers the component both as the static instance and as The.soundManager through
 * ISoundFxManager. Unlike SoundCandyManager, each newly woken component replaces the previous
 * reference instead of destroying itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoundFxManager : MonoBehaviour, ISoundFxManager
{
    internal static SoundFxManager instance;

    public AudioClip objectPickSound;
    public AudioClip whopSound;
    public AudioClip tickSound;
    public AudioClip electricZapSound;
    public AudioClip wrongMoveSound;
    public AudioClip fantikExplodeSound;
    public AudioClip bonusReceived;
    public AudioClip TransformToLine;
    public AudioClip TransformToFantik;
    public AudioClip TransformToMegaGem;
    public AudioClip Win;
    public AudioClip GameFailed;
    public AudioClip JellyDestoryed;
    public AudioClip HarvestCollected;
    public AudioClip CremeDestroyed;
    public AudioClip CageDestroyed;
    public AudioClip StartGame;
    public AudioClip ShiftTheGem;

    public AudioClip ChocolateDestoryed;
    public AudioClip ChocolateSpawn;

    public AudioClip Shuffle;

    public AudioClip[] objectFall;
    public List<AudioClip> lineBurn;

    public AudioClip exclamation1;
    public AudioClip exclamation2;
    public AudioClip exclamation3;

    public AudioClip winCoroutineStart;

    public AudioClip gotStar1;
    public AudioClip gotStar2;
    public AudioClip gotStar3;

    [Header("Milk Monsters")]
    public AudioClip waterStartToFlow;
    public AudioClip checkpoint;

    void Awake()
    {
        instance = this;
        The.soundManager = this;
    }

    public void PlayLineBurn(int i)
    {
        // Negative steps log a warning and play nothing.
        if (i < 0)
        {
            Debug.LogWarning("No line burn sound for step " + i);
            return;
        }

        // Steps past the end of the list reuse the last clip: with 3 clips, step 5 plays
        // lineBurn[2].
        i = Mathf.Min(i, lineBurn.Count - 1);

        // An empty slot in the list logs a warning instead of playing.
        if (lineBurn[i] == null)
        {
            Debug.LogWarning("No line burn sound for step " + i);
            return;
        }

        SoundUtils.PlaySound(lineBurn[i], 1f);
    }

    public void PlayCandyDropSound()
    {
        // The whole objectFall array is passed to SoundUtils rather than a single clip.
        SoundUtils.PlaySound(objectFall, 1);
    }

    public void PlaySpawn()
    {
    }

    public AudioClip GetGotStar1()
    {
        return gotStar1;
    }

    public AudioClip GetGotStar2()
    {
        return gotStar2;
    }

    public AudioClip GetGotStar3()
    {
        return gotStar3;
    }
}
