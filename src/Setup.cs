/*
 * Abstract base for per-build settings: virtual members supply defaults (three stars, analytics
 * on, most feature switches off) that subclasses override. Abstract members require each subclass
 * to give the lobby server address and the factories that create and deserialize progress saves
 * and level configs. The statistics kinds and the premium/ads popup check the global The.config
 * each time they are read, so their results follow its current features and flags.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using Debug=UnityEngine.Debug;
using JsonArray = System.Collections.Generic.List<object>;
using JsonObject = System.Collections.Generic.Dictionary<string, object>;

public abstract class Setup
{
    public virtual int maxStars
    {
        get
        {
            return 3;
        }
    }

    public virtual bool logAnalytics
    {
        get
        {
            return true;
        }
    }

    public virtual bool hasRealCampaignsOnWorldMap
    {
        get
        {
            return false;
        }
    }

    public virtual bool mergeSaveFormats
    {
        get
        {
            return false;
        }
    }

    public virtual bool LegacyDeviceUniqueIdentifier
    {
        get
        {
            return false;
        }
    }

    public virtual bool editorEnabled
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// A new empty list is built on every read, so a caller can modify the result without changing
    /// what later reads return.
    /// </summary>
    public virtual List<Race> AllowedRaces
    {
        get
        {
            return new List<Race>();
        }
    }

    public virtual bool levelUpdatesEnabled
    {
        get
        {
            return false;
        }
    }

    public abstract string LobbyServerAddress { get; }

    /// <summary>
    /// This is a lazy iterator that runs again on each enumeration: PHP always comes first, and
    /// Firebase follows only if the feature list holds that exact string at that moment.
    /// </summary>
    public virtual IEnumerable<StatisticsKind> statisticsKind
    {
        get
        {
            yield return StatisticsKind.PHP;
            
            if (The.config.featureList.Contains("Android: Firebase Plugin"))
            {
                yield return StatisticsKind.Firebase;
            }
        }
    }

    public virtual string ignoreIp
    {
        get
        {
            return "x";
        }
    }

    public virtual string splunkDomain
    {
        get
        {
            return "logger.game-host.example";
        }
    }

    public virtual int splunkPort
    {
        get
        {
            return 8044;
        }
    }

    public virtual string LobbyServersUrl
    {
        get
        {
            return string.Empty;
        }
    }

    public virtual bool allowFullScreen
    {
        get
        {
            return false;
        }
    }

    public virtual bool allowShortCuts
    {
        get
        {
            return false;
        }
    }

    public virtual bool fakeFriends
    {
        get
        {
            return false;
        }
    }

    virtual public bool IsShowAdsInCurrentPlatform()
    {
        return true;
    }

    /// <summary>
    /// Both checks must pass; when VIP_ENABLED is absent, IsShowAdsInCurrentPlatform is not called
    /// at all.
    /// </summary>
    virtual public bool ShowPremiumAndAdsPopup()
    {
        return The.config.HasFlag( Flag.VIP_ENABLED ) && IsShowAdsInCurrentPlatform();
    }

    internal virtual bool allowScreenShots
    {
        get
        {
            return false;
        }
    }

    public bool fakeFriendsForced;

    public abstract ProgressAbstract CreateDefaultSave();
    public abstract ProgressAbstract DeserializeProgress( string json );

    /// <summary>
    /// One overload returns a new config given a GameObject; the other fills the passed-in result
    /// and returns nothing.
    /// </summary>
    public abstract LevelConfigAbstract DeserializeLevelConfig( string json, GameObject go );
    public abstract void DeserializeLevelConfig( string json, LevelConfigAbstract result );

    /// <summary>
    /// These plain fields, defaulting to enabled and level 1, can be set at runtime, unlike the
    /// overridable properties above.
    /// </summary>
    public bool statisticEnabled = true;
    public int levelOfStatistic = 1;

    public virtual bool pauseOnLostFocus
    {
        get
        {
            return false;
        }
    }
}
