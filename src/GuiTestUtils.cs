using System;
using UnityEngine;

namespace CommonLogic.Assets {
	// Data for trying GUI widgets out of a game: a level and a game with a random score on it.
	public static class GuiTestUtils {
		// A game that holds only its scores; losing ends it at once.
		private class TestGameLogic : GameLogicAbstract {
			public override void Lose(LostCondition condition, Action onLost) {
				if (onLost != null) {
					onLost();
				}
			}
		}

		private static System.Random random = new System.Random();

		public static GameLogicAbstract GenerateRandomGameLogic() {
			GameLogicAbstract gameLogic = new GameObject("TestGameLogic").AddComponent<TestGameLogic>();
			gameLogic.score = random.Next(GetDevLevel().GetNeededScoreFor(3) * 5 / 4 + 1);
			return gameLogic;
		}

		// The furthest level the player may play.
		public static LevelConfigAbstract GetDevLevel() {
			return ProgressLogic.GetLevelConfig(ProgressLogic.GetMaxUnlockedLevelAndCampaign());
		}
	}
}
