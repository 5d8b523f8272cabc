using UnityEngine;
using Xunit;
using static Program;

public class LevelTests {

	[Fact]
	public void PlayerTouchingA5cCoinScoresFiveOnce () {
		Game.Start("Level 1");
		int before = ScoreSystem.myScore;
		Engine.Touch(Named("Car"), Named("Coin5c"));
		Engine.Frames(1);
		Engine.Touch(Named("Car"), Named("Coin5c"));
		Assert.Equal(before + 5, ScoreSystem.myScore);
	}
}
