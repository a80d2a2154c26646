/*
 * A reward's type, amount, spell, artifact and hours, read from and written to Boomlagoon JSON;
 * the written object also carries a "_t" tag.
 */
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
        // default(RewardType) is LIFE, the first enum member, and it is the fallback passed to
        // ParseEnum.
        reward.type = Utils.ParseEnum(source.GetString("type"), default(RewardType));
        reward.amount = (int)source.GetLong("amount");
        reward.spellKind = Utils.ParseEnum(source.GetString("spellKind"), SpellKind.None);
        reward.artifactKind = Utils.ParseEnum(source.GetString("artifactKind"), ArtifactKind.None);
        reward.hours = (int)source.GetLong("hours");
        return reward;
    }

    public JsonObject SerializeJson()
    {
        JsonObject jsonObject = new JsonObject();
        // The "_t" tag names the class; DeserializeJson does not read it.
        jsonObject.Add("_t", "Reward");
        jsonObject.Add("type", Utils.EncodeNonAsciiCharacters(this.type.ToString()));
        // amount and hours are left out when zero, while type, spellKind and artifactKind are
        // always written, None included; e.g. 3 lives gives _t, type LIFE, amount 3, spellKind
        // None and artifactKind None.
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
