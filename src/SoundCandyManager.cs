/*
 * Maps an item kind and colour to kill, change and collect sounds set in the inspector, and plays
 * the first entry that matches. One instance persists across scene loads, and any later duplicate
 * destroys itself in Awake. Each Play method returns false when no entry matches or the matching
 * entry lacks that sound, so callers such as MovingJelly can play a fallback clip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CandySoundMap
{
    [Header("Specific type or None for any:")]
    public ItemKind itemKind;

    [Header("Specific color or Random for any:")]
    public ColorKind colorKind;

    [Header("When candy is killed:")]
    public SoundSettings uiSoundSettingKill;

    [Header("When candy changes:")]
    public SoundSettings uiSoundSettingChange;

    [Header("When candy collected:")]
    public SoundSettings uiSoundSettingCollect;
}

public class SoundCandyManager : MonoBehaviour
{
    internal static SoundCandyManager instance;

    public List<CandySoundMap> candySounds;

    void Awake()
    {
        // The first manager to run Awake becomes the instance and survives scene changes; managers
        // created later are destroyed.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
            Destroy(gameObject);
    }

    CandySoundMap GetSoundSetting(ItemKind itemKind, ColorKind colorKind)
    {
        // The first match in list order wins, and None on either the query or the entry acts as a
        // wildcard for both kind and colour. A query for (MovingJelly, None) therefore returns the
        // first entry whose item kind is MovingJelly or None, whatever its colour, so specific
        // entries must come before wildcard ones.
        foreach (var soundSetting in candySounds)
        {
            if (itemKind == soundSetting.itemKind || itemKind == ItemKind.None || soundSetting.itemKind == ItemKind.None)
            {
                if (colorKind == soundSetting.colorKind || colorKind == ColorKind.None ||
                    soundSetting.colorKind == ColorKind.None)
                {
                    return soundSetting;
                }
            }
        }
        return null;
    }

    public bool PlayOnKill(CandyObject candy)
    {
        // A null candy reports that no sound was played.
        if (candy == null)
            return false;
        return PlayOnKill(candy.GetKind(), candy.GetColor());
    }

    public bool PlayOnKill(ItemKind itemKind, ColorKind colorKind)
    {
        CandySoundMap setting = GetSoundSetting(itemKind, colorKind);
        // When the first matching entry has no kill sound, this returns false without looking at
        // later entries.
        if (setting == null || setting.uiSoundSettingKill == null)
            return false;
        setting.uiSoundSettingKill.Play();
        return true;
    }

    public bool PlayOnChange(CandyObject candy)
    {
        if (candy == null)
            return false;
        return PlayOnChange(candy.GetKind(), candy.GetColor());
    }

    public bool PlayOnChange(ItemKind itemKind, ColorKind colorKind)
    {
        CandySoundMap setting = GetSoundSetting(itemKind, colorKind);
        if (setting == null || setting.uiSoundSettingChange == null)
            return false;
        setting.uiSoundSettingChange.Play();
        return true;
    }

    public bool PlayOnCollect(CandyObject candy)
    {
        if (candy == null)
            return false;
        return PlayOnCollect(candy.GetKind(), candy.GetColor());
    }

    public bool PlayOnCollect(ItemKind itemKind, ColorKind colorKind)
    {
        CandySoundMap setting = GetSoundSetting(itemKind, colorKind);
        if (setting == null || setting.uiSoundSettingCollect == null)
            return false;
        setting.uiSoundSettingCollect.Play();
        return true;
    }
}
