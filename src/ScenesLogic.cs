/*
 * LoadLevel tears down any previous game scene, keeps the level in The.levelAbstract and builds a
 * new root object holding the managers, GUI, a shuffle strategy, booster buttons and the game
 * logic. UnloadGameScene destroys that root and clears The.gameLogicAbstract. The world map needs
 * only currentScene switched, and Replay reloads the level kept in The.levelAbstract.
 */
using System;
using Assets.__Scripts.GuiScripts.Popups;
using UnityEngine;
using Object = UnityEngine.Object;

// The scene changes (The.scenesLogic). Scenes are not written: a level's game scene is made in code, the world map is a name.
public class ScenesLogic
{
	public const string WorldMapScene = "WorldMap";
	public const string GameScene = "Game";

	public string currentScene = WorldMapScene;
	private GameObject gameScene;

	public void LoadLevel(LevelConfigAbstract level)
	{
		// Unloading first keeps at most one game scene root made by this class at a time.
		UnloadGameScene();
		The.levelAbstract = level;
		currentScene = GameScene;
		gameScene = new GameObject(GameScene);
		// A level whose shuffleStrategy is "Spiral" gets SpiralShuffleStrategy; any other value
		// gets DefaultShuffleStrategy.
		foreach (var type in new[] {typeof(SoundFxManager), typeof(SoundCandyManager), typeof(GamePrefabs), typeof(GameGui),
			The.level.shuffleStrategy == "Spiral" ? typeof(SpiralShuffleStrategy) : typeof(DefaultShuffleStrategy)})
		{
			PlainPrefab.Create(type, gameScene);
		}
		// One BoosterButton per SpellKind value, None included, so two buttons for None and
		// Shuffle.
		foreach (SpellKind spell in Enum.GetValues(typeof(SpellKind)))
		{
			((BoosterButton) PlainPrefab.Create(typeof(BoosterButton), gameScene)).spellKind = spell;
		}
		((WaterFlowShader) PlainPrefab.Create(typeof(WaterFlowShader), gameScene)).planePrefab.AddComponent<MeshRenderer>();
		gameScene.AddComponent<GameLogic>();
		Debug.Log("Scene " + currentScene + ": level " + level.levelParameters.campaign + " " + level.levelParameters.index);
	}

	// The first open level still short of all its stars.
	public void LoadIncompletedLevel()
	{
		foreach (Campaign campaign in The.campaignSetup.campaigns)
		{
			LevelConfigAbstract level;
			for (int index = ProgressLogic.GetFirstLevelIndex(campaign); (level = The.campaigns.GetLevelByIndex(campaign, index, false)) != null; index++)
			{
				// Picks a level that is fully Unlocked, not merely waiting on requirements, whose
				// best score earns fewer than maxStars; e.g. with maxStars 3 a completed two-star
				// level qualifies.
				if (ProgressLogic.GetLevelUnlockState(level) == UnlockState.Unlocked && ProgressLogic.GetStars(level, ProgressLogic.GetLevelScores(campaign, index)) < The.setup.maxStars)
				{
					LoadLevel(level);
					return;
				}
			}
		}
		// When every open level already has all its stars, the world map is shown instead.
		LoadWorldMapSceneOrMenu();
	}

	public void LoadWorldMapSceneOrMenu()
	{
		UnloadGameScene();
		currentScene = WorldMapScene;
		Debug.Log("Scene " + currentScene);
	}

	public void QuitGame()
	{
		LoadWorldMapSceneOrMenu();
	}

	public void Replay()
	{
		LoadLevel(The.levelAbstract);
	}

	private void UnloadGameScene()
	{
		if (gameScene != null)
		{
			// Unity destroys the object at the end of the frame, but gameScene is cleared at once
			// so a new root can be made right away.
			Object.Destroy(gameScene);
		}
		gameScene = null;
		The.gameLogicAbstract = null;
	}
}
