/*
 * Xunit makes a new instance for each test, so the constructor's reset runs before each one;
 * parallel runs are turned off because Host and Console are shared statics.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine with the example's levels, its log captured.
/// </summary>
public abstract class Play {

	protected readonly StringWriter log = new StringWriter();

	protected Play() {

		Host.Reset();
		Levels.Register();
		System.Console.SetOut(log);
	}

	protected static GamePRO Game() {

		Levels.Game();
		Host.Frame(0);
		return GamePRO.Instance;
	}

	protected static void AimAtTheTarget() {

		Host.Pointer = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		Host.ButtonHeld = true;
	}

	protected int Count(string text) {

		// Split yields one piece more than there are matches: "ab" in "xabyab" gives 3 pieces, so
		// 2.
		return log.ToString().Split(text).Length - 1;
	}

	protected static void Near(Vector3 expected, Vector3 actual) {

		Assert.True((expected - actual).magnitude < 1e-3f, $"({actual.x}, {actual.y}, {actual.z})");
	}
}
