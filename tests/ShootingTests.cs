/*
 * Checks shooting: bullets from the eye to the target, scoring and respawn, the states that block
 * a shot, the automatic gun's magazine and reload, and how shot effects are placed and ended.
 */
using UnityEngine;
using Xunit;

public class ShootingTests : Play {

	[Fact]
	public void ShotsHitTheTargetWhichScoresHidesAndComesBack() {

		GamePRO game = Game();
		Weapon pistol = game.gunModels[0].GetComponent<Weapon>();
		pistol.countShots = 3;
		game.Open(0);
		AimAtTheTarget();
		Host.Frame(0.125f);

		Bullet[] bullets = Object.FindObjectsOfType<Bullet>();
		Assert.Equal(3, bullets.Length);
		Near(pistol.shotPoint.transform.position, bullets[0].transform.position);
		// The eye at (0,1,0) aims straight ahead at the target's sphere, centre (0,1,10), radius
		// 1, whose near surface is at z 9.
		Near(new Vector3(0, 1, 9), bullets[0].hitPoint);
		Assert.Equal(1, Count("gunshot"));
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.gameObject.name.StartsWith("WFXMR_MF FPS"));
		Target target = Object.FindObjectsOfType<Target>()[0];
		// The target faces the Player object at the origin, not the eye: from (0,1,10) that is
		// (0,-1,-10).
		Near(new Vector3(0, -1, -10).normalized, target.transform.forward);

		// At speed 100 a 0.0625 s frame moves a bullet 6.25 units; starting about 8.5 short of the
		// target, the first such frame falls short and the second hits.
		Host.Frame(0.0625f);
		Assert.Equal(1, Count("gunshot"));
		Host.Frame(0.0625f);
		Host.ButtonHeld = false;
		Assert.Equal(1, game.score);
		Assert.Equal(1, Count("targetDestroyed"));
		Assert.False(target.gameObject.activeSelf);

		// The target stays hidden until timeToRespawn, 2 s, has passed, and shows again after one
		// more frame.
		Host.Frame(1.5f);
		Assert.False(target.gameObject.activeSelf);
		Host.Frame(0.5f);
		Host.Frame(0);
		Assert.True(target.gameObject.activeSelf);
		Assert.Empty(Object.FindObjectsOfType<Bullet>());
	}

	[Fact]
	public void NoShotWhileThePointerIsOnTheUITimeIsFrozenOrThePlayerTurnsOrRuns() {

		GamePRO game = Game();
		game.Open(0);
		AimAtTheTarget();
		SphereCollider button = new GameObject("Button").AddComponent<SphereCollider>();
		button.transform.position = game.uiCamera.transform.position + Vector3.forward * 5;
		Host.Frame(0);
		Object.Destroy(button.gameObject);
		game.Run();
		Host.Frame(0);
		game.StopRun();
		game.TurnLeft();
		Host.Frame(0);
		// The frame after StopTurn still counts as turning, so the first shot comes one frame
		// later.
		game.StopTurn();
		Host.Frame(0);
		Assert.Equal(0, Count("gunshot"));

		Host.Frame(0);
		Assert.Equal(1, Count("gunshot"));
		// After GameOver time stands still and no further shot is fired.
		game.GameOver();
		Host.Frame(0);
		Assert.Equal(1, Count("gunshot"));
	}

	[Fact]
	public void AnAutomaticGunFiresItsMagazineAtBurstRateThenReloads() {

		GamePRO game = Game();
		game.Open(1);
		AimAtTheTarget();
		UILabel ammo = game.gunModels[1].GetComponent<Weapon>().ammo;
		string[] shown = new string[3];
		for (int i = 0; i < 3; i++) {

			Host.Frame(0.125f);
			shown[i] = ammo.text;
		}
		Assert.Equal(new[] { "3", "2", "1" }, shown);
		Assert.Equal(3, Count("gunshot"));
		Assert.Equal(1, Count("reload"));

		// Seven more 0.125 s frames pass with no shot while the ammo label returns to 3; the
		// eighth fires again.
		for (int i = 0; i < 7; i++)
			Host.Frame(0.125f);
		Assert.Equal(3, Count("gunshot"));
		Assert.Equal("3", ammo.text);
		Host.Frame(0.125f);
		Assert.Equal(4, Count("gunshot"));
	}

	[Fact]
	public void ShotEffectsAreSortedAndLoopingOnesStopThemselves() {

		GamePRO game = Game();
		game.Open(0);
		Host.Frame(0);
		Weapon pistol = game.gunModels[0].GetComponent<Weapon>();

		GameObject hole = pistol.spawnParticle(0);
		Assert.True(hole.activeSelf);
		Assert.Same(pistol.bulletholes.transform, hole.transform.parent);
		Assert.Null(hole.GetComponent<CFX_AutoStopLoopedEffect>());

		GameObject first = pistol.spawnParticle(2);
		GameObject second = pistol.spawnParticle(2);
		Assert.Same(pistol.effectPoint.transform, second.transform.parent);
		Host.Frame(0.0625f);
		Assert.True(first);
		Host.Frame(0.0625f);
		Assert.False(first);
		Assert.True(second);

		GameObject smoke = pistol.spawnParticle(1);
		Assert.NotNull(smoke.GetComponent<CFX_AutoStopLoopedEffect>());
		Assert.NotNull(smoke.GetComponent<CFX_AutoDestructShuriken>());
	}
}
