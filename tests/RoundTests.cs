/*
 * Checks a round's clock, its end and saved best score, turning and the interstitial ad, each by
 * setting state and stepping Host.Frame.
 */
using UnityEngine;
using Xunit;

public class RoundTests : Play {

	[Fact]
	public void ChoosingAGunShowsItAndStartsTheClock() {

		GamePRO game = Game();
		// No gun is chosen yet, so a second passes without the clock moving.
		Host.Frame(1);
		Assert.Equal("00:10", game.timerLabel.text);

		game.Open(0);
		Host.Frame(1);
		Assert.True(game.gunModels[0].activeSelf && game.scene3D.activeSelf);
		Assert.Equal("00:09", game.timerLabel.text);

		game.Close();
		Assert.False(game.scene3D.activeSelf);
	}

	[Fact]
	public void WhenTheClockRunsOutTheRoundEndsAndOnlyAHigherScoreIsSaved() {

		foreach (int best in new[] { 3, 7 }) {

			Host.Reset();
			PlayerPrefs.SetInt("BestScore", best);
			GamePRO game = Game();
			game.Open(0);
			game.score = 5;
			// Nine seconds leave one on the clock; the next two 1 s frames end the round.
			Host.Frame(9);
			Assert.Equal("00:01", game.timerLabel.text);
			Assert.Equal("5", game.scoreUI.text);
			Host.Frame(1);
			Host.Frame(1);

			Assert.True(game.endGame.activeSelf);
			Assert.Equal("SCORE: 5", game.endScoreUI.text);
			Assert.Equal(best > 5 ? best : 5, PlayerPrefs.GetInt("BestScore", 0));
			Assert.Equal(0, Time.timeScale);
		}
	}

	[Fact]
	public void ThePlayerTurnsAtTurnAccelUntilTheFrameWhenTheTurnStops() {

		GamePRO game = Game();
		game.Open(0);
		Transform player = game.player.transform;

		game.TurnRight();
		// At turnAccel 90 degrees a second, 1 s right turns forward to (1,0,0), and 0.5 s back
		// left leaves it 45 degrees right, (1,0,1) normalized.
		Host.Frame(1);
		Near(Vector3.right, player.forward);
		game.TurnLeft();
		Host.Frame(0.5f);
		Near(new Vector3(1, 0, 1).normalized, player.forward);

		game.StopTurn();
		// isTurning stays true until the next frame, which then turns no further.
		Assert.True(game.isTurning);
		Host.Frame(1);
		Assert.False(game.isTurning);
		Near(new Vector3(1, 0, 1).normalized, player.forward);
	}

	[Fact]
	public void TheInterstitialIsShownOnlyWhenAnAdMobIsPresent() {

		GamePRO game = Game();
		game.ShowBanner();
		Assert.Equal(0, Count("interstitial"));

		new GameObject("AdMob").AddComponent<AdMob>();
		Host.Frame(0);
		game.ShowBanner();
		Assert.Equal(1, Count("interstitial"));
	}
}
