/*
 * Registers builders for the "Menu" and "Game" levels in Host.Levels, which Host.FinishLoad calls
 * by name once a load's time is up and which Program and the tests also call directly. Each
 * builder makes GameObjects in code and sets their components' fields. Common puts a LoadingScreen
 * and GameSettings in both levels. Game wires one GamePRO to its labels, a hidden 3D scene with
 * the player, a camera carrying both guns, a target under its spawner, a two-point route, and
 * prefabs that only their clones bring to life.
 */
using UnityEngine;
using UnityStandardAssets.Utility;

/// <summary>
/// The host's part: what the menu and the game level hold, built in code in place of scene files.
/// Art is left out and clips are blank placeholders.
/// </summary>
public static class Levels {

	public static void Register() {

		Host.Levels["Menu"] = Menu;
		Host.Levels["Game"] = Game;
		// With 2 s and the 0.25 s frames Program uses, FinishLoad runs on the eighth frame after
		// the click.
		Host.LoadTime = 2;
	}

	static GameObject Make(string name, GameObject parent = null, Vector3 localPosition = default) {

		GameObject o = new GameObject(name);
		if (parent)
			o.transform.parent = parent.transform;
		// Set after parenting: the parent setter keeps the world position, so only this order
		// makes the offset relative to the parent.
		o.transform.localPosition = localPosition;
		return o;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new() {

		return Make(name, parent).AddComponent<T>();
	}

	// Each level holds these; their scripts keep the first across levels.
	static void Common() {

		LoadingScreen screen = Add<LoadingScreen>("LoadingScreen");
		screen.dontDestroy = true;
		screen.labelUpdateTime = 0.5f;
		screen.loadingScreen = new GameObject("LoadingPanel");
		screen.loadingLabel = Add<UILabel>("LoadingLabel", screen.loadingScreen);
		Add<GameSettings>("GameSettings");
	}

	public static void Menu() {

		Common();
		Add<LoadBestScore>("BestScore").bestScore = Add<UILabel>("BestScoreLabel");
		Add<LoadLevelOnClickAsync>("PlayButton").levelName = "Game";
	}

	public static void Game() {

		Common();
		Add<AudioSource>("Audio").gameObject.AddComponent<AudioPlayerPRO>();

		GamePRO game = Add<GamePRO>("GamePRO");
		game.timeToGameOver = 10;
		game.turnAccel = 90;
		game.targetDestroed = new AudioClip("targetDestroyed", 1);
		game.scoreUI = Add<UILabel>("Score");
		game.timerLabel = Add<UILabel>("Timer");
		game.endGame = new GameObject("EndGame");
		// While EndGame is inactive its children are not active in hierarchy, so FindObjectsOfType
		// skips the menu button until the round ends.
		game.endGame.SetActive(false);
		game.endScoreUI = Add<UILabel>("EndScore", game.endGame);
		Add<LoadLevelOnClickAsync>("MenuButton", game.endGame).levelName = "Menu";
		// UI colliders sit in front of the UI camera, away from the 3D scene.
		game.uiCamera = Add<Camera>("UICamera");
		game.uiCamera.transform.position = new Vector3(0, 1000, 0);

		game.scene3D = new GameObject("Scene3D");
		// Inactive until GamePRO opens it; until then FindWithTag and Camera.main cannot find the
		// MainCamera under it.
		game.scene3D.SetActive(false);
		game.player = Make("Player", game.scene3D);
		game.player.tag = "Player";
		Camera eye = Add<Camera>("MainCamera", game.player);
		eye.gameObject.tag = "MainCamera";
		// The eye sits at (0,1,0) and the target at (0,1,10) with radius 1, so a ray through the
		// screen centre hits the sphere at (0,1,9).
		eye.transform.localPosition = new Vector3(0, 1, 0);

		UILabel ammo = Add<UILabel>("Ammo");
		// Marked as an asset, the bullet never runs; only its clones do.
		GameObject bullet = Host.Prefab(Add<Bullet>("Bullet").gameObject);
		GameObject holes = new GameObject("BulletHoles");
		GameObject[] effects = {
			Host.Prefab(new GameObject("BulletHole")),
			Host.Prefab(Add<ParticleSystem>("Smoke").gameObject),
			Host.Prefab(new GameObject("WFXMR_MF FPS RIFLE"))
		};
		// Smoke, index 1, is the looping effect; ShootingTests expects its spawn to get the CFX
		// stop and destruct helpers and the bullet hole's spawn not to.
		effects[1].GetComponent<ParticleSystem>().loop = true;
		Weapon.GunType[] types = { Weapon.GunType.pistol, Weapon.GunType.automate };
		// gunModels follows types, so Open(0) takes the pistol and Open(1) the automatic gun.
		game.gunModels = new GameObject[types.Length];
		for (int i = 0; i < types.Length; i++) {

			Weapon gun = Add<Weapon>(types[i].ToString(), eye.gameObject);
			gun.gameObject.SetActive(false);
			gun.gunType = types[i];
			gun.countShots = i == 0 ? 1 : 3;
			gun.burstRate = 0.125f;
			gun.speed = 100;
			gun.shotSound = new AudioClip("gunshot", 1);
			gun.reloadSound = new AudioClip("reload", 1);
			gun.bullet = bullet;
			gun.shotPoint = Make("ShotPoint", gun.gameObject, new Vector3(0.25f, -0.25f, 0.5f));
			gun.effectPoint = Make("EffectPoint", gun.gameObject, new Vector3(0.25f, -0.25f, 0.6f));
			gun.bulletholes = holes;
			gun.AdditionalEffects = effects;
			gun.ammo = ammo;
			game.gunModels[i] = gun.gameObject;
		}

		TargetSpawn spawn = Add<TargetSpawn>("TargetSpawn", game.scene3D);
		spawn.timeToRespawn = 2;
		Target target = Add<Target>("Target", spawn.gameObject);
		target.TS = spawn;
		target.transform.position = new Vector3(0, 1, 10);
		target.gameObject.AddComponent<SphereCollider>().radius = 1;
		spawn.targetModel = target.gameObject;

		WaypointRoute route = Add<WaypointRoute>("Route", game.scene3D);
		route.gameObject.AddComponent<WaypointCircuit>();
		route.spawnPoints = new Transform[2];
		for (int i = 0; i < 2; i++) {

			// x = 10 * i - 5 puts the two waypoints at (-5, 0, 20) and (5, 0, 20) under the route.
			GameObject marker = Make("Waypoint", route.gameObject, new Vector3(10 * i - 5, 0, 20));
			marker.AddComponent<MeshRenderer>();
			marker.AddComponent<Waypoint>();
			route.spawnPoints[i] = marker.transform;
		}
		game.botsPrefabs = new[] { Host.Prefab(Add<WaypointProgressTracker>("Bot").gameObject) };
	}
}
