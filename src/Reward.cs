using System;
using UnityEngine;
using Boomlagoon.JSON;

public class Reward
{
    public RewardType type;
    public int amount;
    public SpellKind spellKind = SpellKind.None;
    public ArtifactKind artifactKind = ArtifactKind.None;
    public int hours;

    public Reward()
    {
    }

    public static Reward DeserializeJson(JsonObject source)
    {
        if (source == null)
        {
            return null;
        }
        Reward reward = new Reward();
        reward.type = default(RewardType);
        try
        {
            string text = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("type"));
            if (text != string.Empty)
            {
                reward.type = (RewardType)Enum.Parse(typeof(RewardType), text);
            }
        }
        catch (Exception exception)
        {
            Debug.LogError("Enum parse error " + exception);
        }
        reward.amount = (int)source.GetLong("amount");
        reward.spellKind = SpellKind.None;
        try
        {
            string text2 = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("spellKind"));
            if (text2 != string.Empty)
            {
                reward.spellKind = (SpellKind)Enum.Parse(typeof(SpellKind), text2);
            }
        }
        catch (Exception exception2)
        {
            Debug.LogError("Enum parse error " + exception2);
        }
        reward.artifactKind = ArtifactKind.None;
        try
        {
            string text3 = Utils.DecodeEncodedNonAsciiCharacters(source.GetString("artifactKind"));
            if (text3 != string.Empty)
            {
                reward.artifactKind = (ArtifactKind)Enum.Parse(typeof(ArtifactKind), text3);
            }
        }
        catch (Exception exception3)
        {
            Debug.LogError("Enum parse error " + exception3);
        }
        reward.hours = (int)source.GetLong("hours");
        return reward;
    }

    public JsonObject SerializeJson()
    {
        JsonObject jsonObject = new JsonObject();
        jsonObject.Add("_t", "Reward");
        jsonObject.Add("type", Utils.EncodeNonAsciiCharacters(this.type.ToString()));
        if (this.amount != 0)
        {
            jsonObject.Add("amount", this.amount);
        }
        jsonObject.Add("spellKind", Utils.EncodeNonAsciiCharacters(this.spellKind.ToString()));
        jsonObject.Add("artifactKind", Utils.EncodeNonAsciiCharacters(this.artifactKind.ToString()));
        if (this.hours != 0)
        {
            jsonObject.Add("hours", this.hours);
        }
        return jsonObject;
    }
}
