using System;

// A reward inside a mail message: its type is a RewardType name; a spell or artifact names which one.
public class MailboxBonusItem
{
	public string type;
	public int amount;
	public string spellKind;
	public string artifactKind;
	public int hours;

	public RewardType GetRewardType()
	{
		return (RewardType)Enum.Parse(typeof(RewardType), type);
	}

	public SpellKind GetSpellKind()
	{
		return Utils.ParseEnum(spellKind, SpellKind.None);
	}

	public ArtifactKind GetArtifactKind()
	{
		return Utils.ParseEnum(artifactKind, ArtifactKind.None);
	}

	public int GetHours()
	{
		return hours;
	}
}
