/*
 * Drives the game through Host.Frame steps with given time deltas, and checks bot spawning and
 * refilling on the waypoint route, waypoint marker visibility in debug mode, and how the score
 * text fades.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

public class WorldTests : Play {

	[Fact]
	public void TheRouteFillsWithBotsOnePerDelayAndRefillsAfterRemoveItem() {

		Game().Open(0);
		Host.Frame(0);
		WaypointRoute route = WaypointRoute.Instance;
		Assert.Single(route.itemList);
		// At 4.5 seconds the route still holds one bot, so no second bot spawns before the delay
		// elapses.
		Host.Frame(4.5f);
		Assert.Single(route.itemList);
		Host.Frame(0.5f);
		Host.Frame(5);
		Host.Frame(5);
		// Fifteen seconds in all gives three bots.
		Assert.Equal(3, route.itemList.Count);

		GameObject first = route.itemList[0];
		route.RemoveItem(first);
		// A destroyed Unity object compares false, so RemoveItem must destroy the bot, not just
		// drop it from the list.
		Assert.False(first);
		Assert.Equal(2, route.itemList.Count);
		// A zero-time frame is enough to refill the route to three.
		Host.Frame(0);
		Assert.Equal(3, route.itemList.Count);
		foreach (GameObject bot in route.itemList) {

			Assert.Same(route.GetComponent<WaypointCircuit>(), bot.GetComponent<WaypointProgressTracker>().circuit);
			Assert.Contains(route.spawnPoints, p => (p.position - bot.transform.position).magnitude < 1e-3f);
		}
	}

	[Fact]
	public void WaypointMarkersShowOnlyInDebugMode() {

		foreach (bool debug in new[] { false, true }) {

			// Resetting keeps markers from the previous pass out of FindObjectsOfType.
			Host.Reset();
			GamePRO game = Game();
			game.debugMode = debug;
			game.Open(0);
			Host.Frame(0);
			Assert.Equal(new[] { debug, debug }, Object.FindObjectsOfType<Waypoint>().Select(w => w.GetComponent<MeshRenderer>().enabled));
		}
	}

	[Fact]
	public void TheScoreTextDriftsFadesAndIsGoneAfterFadeTime() {

		GameObject text = new GameObject("ScoreText");
		UILabel label = text.AddComponent<UILabel>();
		text.AddComponent<ScoreTextScript>();
		Host.Frame(0.125f);
		Host.Frame(0.25f);
		// At 0.375 seconds the alpha is 0.75 and the text has risen above zero.
		Assert.Equal(0.75f, label.alpha, 3);
		Assert.True(text.transform.position.y > 0);

		Host.Frame(0.75f);
		// At 1.125 seconds the text object is destroyed.
		Assert.False(text);
	}
}
