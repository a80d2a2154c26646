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
		if (string.IsNullOrEmpty(spellKind))
		{
			return SpellKind.None;
		}
		return (SpellKind)Enum.Parse(typeof(SpellKind), spellKind);
	}

	public ArtifactKind GetArtifactKind()
	{
		if (string.IsNullOrEmpty(artifactKind))
		{
			return ArtifactKind.None;
		}
		return (ArtifactKind)Enum.Parse(typeof(ArtifactKind), artifactKind);
	}

	public int GetHours()
	{
		return hours;
	}
}
