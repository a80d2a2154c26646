using UnityEngine;

// A level as the GUI sees it: where it sits (levelParameters) and what it asks of the player.
public abstract class LevelConfigAbstract : MonoBehaviour
{
	public LevelParameters levelParameters = new LevelParameters();

	public abstract WinCondition WinCondition { get; }

	public abstract int GetNeededScoreFor(int stars);

	public abstract int GetTimeLimit();

	public abstract string GetTargetText();

	public abstract string GetShortTargetText();

	public abstract Race GetRace();

	public abstract LevelRequirements GetRequirements();
}
