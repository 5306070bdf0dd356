using UnityEngine;

// Plays one short round as a player would. Every line shown is read from the game's own labels
// and logs.
Levels.Register();
Levels.Menu();
Host.Frame(0);
ShowBestScore();

Click();
GamePRO game = GamePRO.Instance;
game.Open(0);
Host.Pointer = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
Host.ButtonHeld = true;
UILabel ammo = game.gunModels[0].GetComponent<Weapon>().ammo;
for (int frame = 1; !game.endGame.activeSelf; frame++) {

	Host.Frame(0.125f);
	if (frame % 8 == 0)
		Debug.Log("Timer " + game.timerLabel.text + "  score " + game.scoreUI.text + "  ammo " + ammo.text);
}
Debug.Log("Game over: " + game.endScoreUI.text);
Host.ButtonHeld = false;

Click();
ShowBestScore();

static void ShowBestScore() {

	Debug.Log("Menu, best score: " + Object.FindObjectsOfType<LoadBestScore>()[0].bestScore.text);
}

// Clicks the level's load button, as NGUI does, and shows the loading label until the level is in.
static void Click() {

	Object.FindObjectsOfType<LoadLevelOnClickAsync>()[0].gameObject.SendMessage("OnClick");
	string shown = null;
	while (Application.isLoadingLevel) {

		Host.Frame(0.25f);
		string label = LoadingScreen.Instance.loadingLabel.text;
		if (LoadingScreen.Instance.isShown && label != shown)
			Debug.Log(shown = label);
	}
}
