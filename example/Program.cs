// The start: plays the engine's part (scenes, frames, touches, keys, triggers); the game prints what it does.
using System.Collections.Generic;
using UnityEngine;

// Set before any scene is built, so every script sees Android from its first frame.
Application.platform = RuntimePlatform.Android;
var menu = Scenes.Menu();
// Four 0.25 s frames; the first calls Awake and Start on the menu's behaviours.
Scenes.Run(1);
// Null unless a Music object is active; kept to compare against after the menu is reloaded.
var music = GameObject.Find("Music");
// Engine.Step clears the key at the end of each frame, so only the first frame of the next run
// sees Escape.
Input.keyUp = KeyCode.Escape;
Scenes.Run(1);
menu.NetworkCallSuccess("{}");
menu.NetworkCallFailure("timeout");
menu.gameObject.SendMessage("ShowRateUsDialog");
var shown = menu.rateUsDialog.activeSelf;
menu.LikeItButton_OnClickListener();
// Hidden again so the next show reflects only the like; the tests expect it to stay hidden.
menu.rateUsDialog.SetActive(false);
menu.gameObject.SendMessage("ShowRateUsDialog");
Say("rate-us dialog shown: " + shown + ", after a like: " + menu.rateUsDialog.activeSelf);
menu.FBlikeButton_OnClickListener();
menu.MoreButton_OnClickListener();
menu.RemoveAdsButton();
menu.StartButtonClick();
Scenes.Run(2);
// Selection loads no level, so the menu objects stay in the scene.
var selection = Scenes.Selection();
Scenes.Run(1);
selection.Pack2.SendMessage("OnMouseDown");
selection.Pack1.SendMessage("OnMouseDown");
// Must be set before Scenes.Level, which picks the truck's final waypoint from this key;
// LevelsInitPos also reads it in Awake.
PlayerPrefs.SetInt("Selected Level", 2);
Scenes.Level();
var truck = GameObject.Find("Truck").transform;
Scenes.Run(1);
Say("truck at " + truck.position);
Scenes.Run(3);
// Instantiate names each copy with (Clone), so this counts the spawned trails.
Say("truck at " + truck.position + ", trails: " + Engine.scene.FindAll(g => g.name == "Trail(Clone)").Count + ", arrow faces " + GameObject.Find("Arrow").transform.facing);
Scenes.Trigger(1);
Scenes.Trigger(2);
Scenes.Run(2);
Say("levels unlocked: " + PlayerPrefs.GetInt("Levels Unlocked"));
// Reloading drops every object not passed to DontDestroyOnLoad; the count below shows how many
// Music objects survive.
menu = Scenes.Menu();
Scenes.Run(1);
Say("music objects: " + Engine.scene.FindAll(g => g.name == "Music" && g.activeSelf).Count + ", kept: " + (GameObject.Find("Music") == music) + ", wasInGamePlay: " + GameConstants.wasInGamePlay);
menu.BusButton_OnClickListener();
menu.gameObject.SendMessage("OnApplicationQuit");

// The > prefix marks the lines that the tests search for.
static void Say (string what) => Debug.Log("> " + what);

// Builds each scene's objects as its scene file would, for the example and the tests.
public static class Scenes
{
	/// <summary>
	/// Steps in 0.25 s frames until the time is reached: Run(1) gives 4 frames, Run(3) gives 12 and
	/// Run(0.3) gives 2.
	/// </summary>
	public static void Run (float seconds)
	{
		for (float t = 0; t < seconds; t += 0.25f) Engine.Step(0.25f);
	}

	/// <summary>
	/// LoadLevel runs first so the menu is built in a cleared scene; Music starts inactive, so Find
	/// ignores it until something activates it.
	/// </summary>
	public static MainMenuScript Menu ()
	{
		Application.LoadLevel("MainMenu");
		var menu = new GameObject("MainMenu");
		menu.AddComponent<AudioSource>();
		var script = menu.AddComponent<MainMenuScript>();
		script.music = new GameObject("Music") { activeSelf = false };
		script.rateUsDialog = new GameObject("RateUs") { activeSelf = false };
		script.removeAdsButton = new GameObject("RemoveAds");
		script.LoadingImg = new GameObject("Loading") { activeSelf = false };
		return script;
	}

	public static busClicks Selection ()
	{
		var script = new GameObject("Selection").AddComponent<busClicks>();
		script.Pack1 = new GameObject("1").AddComponent<DialogButton>().gameObject;
		script.Pack2 = new GameObject("2").AddComponent<DialogButton>().gameObject;
		script.Pack3 = new GameObject("3").AddComponent<DialogButton>().gameObject;
		script.buses = new GameObject("Buses");
		for (int k = 1; k <= 3; k++) new GameObject("Bus" + k).transform.SetParent(script.buses.transform);
		script.lockedImg = new GameObject("Locked");
		return script;
	}

	/// <summary>
	/// Destination n sits at (10n, 0, 10); with Selected Level 2 the truck heads to (0, 0, 4) and
	/// then (20, 0, 10). Nothing runs until the next Step, so every object exists before any Awake.
	/// </summary>
	public static void Level ()
	{
		Application.LoadLevel("GamePlay");
		var positions = new GameObject("LevelsPositions");
		positions.AddComponent<LevelsInitPos>();
		for (int n = 1; n <= 2; n++)
		{
			var level = new GameObject("Level" + n).transform;
			level.SetParent(positions.transform);
			At("CubeLevelDest" + n, 10 * n, 10).AddComponent<Collider>().transform.SetParent(level);
		}
		new GameObject("GamePlay") { tag = "GamePlay" }.AddComponent<GamePlay>();
		var truck = new GameObject("Truck");
		truck.AddComponent<TruckCollision>();
		var move = truck.AddComponent<MoveToPoints>();
		move.locations = new List<Transform> { At("Waypoint", 0, 4).transform, GameObject.Find("CubeLevelDest" + PlayerPrefs.GetInt("Selected Level")).transform };
		move.trail = new GameObject("Trail") { activeSelf = false };
		new GameObject("Arrow").AddComponent<lookAtDestination>();
	}

	// Physics: the truck enters level n's destination.
	public static void Trigger (int n) => GameObject.Find("Truck").SendMessage("OnTriggerEnter", GameObject.Find("CubeLevelDest" + n).GetComponent<Collider>());

	static GameObject At (string name, float x, float z) => new GameObject(name) { transform = { position = new Vector3(x, 0, z) } };
}
