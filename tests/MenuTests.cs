/*
 * Checks the menu level: the best score label shows the saved BestScore or 0, Play loads the game
 * behind the one LoadingScreen while keeping the first GameSettings, and a link's click is logged
 * as an opened address.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	static string BestScoreShown() {

		Levels.Menu();
		Host.Frame(0);
		return Object.FindObjectsOfType<LoadBestScore>()[0].bestScore.text;
	}

	[Fact]
	public void TheMenuShowsTheBestScoreOrZero() {

		Assert.Equal("0", BestScoreShown());
		Host.Reset();
		PlayerPrefs.SetInt("BestScore", 12);
		Assert.Equal("12", BestScoreShown());
	}

	[Fact]
	public void PlayLoadsTheGameBehindOneLoadingScreenAndKeepsTheSettings() {

		Levels.Menu();
		Host.Frame(0);
		LoadingScreen screen = LoadingScreen.Instance;
		GameSettings settings = GameSettings.Instance;
		LoadLevelOnClickAsync play = Object.FindObjectsOfType<LoadLevelOnClickAsync>()[0];
		play.levelName = "";
		play.gameObject.SendMessage("OnClick");
		Assert.False(Application.isLoadingLevel);

		play.levelName = "Game";
		play.gameObject.SendMessage("OnClick");
		List<string> shown = new List<string>();
		while (Application.isLoadingLevel) {

			// With LoadTime 2 these 0.25 s frames finish the load on the eighth; the label is
			// recorded only while the panel shows, and Distinct keeps first appearances in order.
			Host.Frame(0.25f);
			if (screen.loadingScreen.activeSelf)
				shown.Add(screen.loadingLabel.text);
		}
		Assert.Equal(new[] { "Loading", "Loading.", "Loading..", "Loading..." }, shown.Distinct());
		Assert.False(screen.loadingScreen.activeSelf);
		Assert.Equal("Loading", screen.loadingLabel.text);

		Assert.True(GamePRO.Instance);
		// Common made a second LoadingScreen and GameSettings in the Game level, yet only the
		// first ones are found.
		Assert.Equal(new[] { screen }, Object.FindObjectsOfType<LoadingScreen>());
		Assert.Equal(new[] { settings }, Object.FindObjectsOfType<GameSettings>());
		Assert.Same(settings, GameSettings.Instance);
	}

	[Fact]
	public void ALinkOpensItsAddress() {

		OpenUrl link = new GameObject("Link").AddComponent<OpenUrl>();
		link.andoidURL = "https://example.org/range";
		link.gameObject.SendMessage("OnClick");
		Assert.Equal(1, Count("OpenURL: https://example.org/range"));
	}
}
