/*
 * Plugs the game's own Progress and LevelConfig types into the shared Setup. Saves are parsed from
 * JSON into Progress, and a fresh save is a new Progress. Level JSON is parsed onto a LevelConfig
 * component added to a GameObject.
 */
using UnityEngine;
using Boomlagoon.JSON;

// The game's concrete Setup: its saves, its level files and its lobby server from the build setup.
public class GameSetup : Setup
{
    public override string LobbyServerAddress
    {
        get
        {
            return The.config.lobbyServerAddress;
        }
    }

    public override ProgressAbstract CreateDefaultSave()
    {
        return new Progress();
    }

    public override ProgressAbstract DeserializeProgress( string json )
    {
        return Progress.DeserializeJson( JsonObject.Parse( json ) );
    }

    /// <summary>
    /// Adds the component first, then fills it through the overload below, so both overloads share
    /// one parsing path.
    /// </summary>
    public override LevelConfigAbstract DeserializeLevelConfig( string json, GameObject go )
    {
        LevelConfig result = go.AddComponent<LevelConfig>();
        DeserializeLevelConfig( json, result );
        return result;
    }

    /// <summary>
    /// The cast requires result to be a LevelConfig; any other LevelConfigAbstract subclass throws
    /// InvalidCastException.
    /// </summary>
    public override void DeserializeLevelConfig( string json, LevelConfigAbstract result )
    {
        ( (LevelConfig)result ).DeserializeJson( JsonObject.Parse( json ) );
    }
}
