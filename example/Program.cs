/*
 * Plays the game's jobs once from the console, doing what the engine and the player would: the
 * loading scene, the level menu, level 3 up to its complete panel, then level 6 and each button of
 * its panel. Each Step clears Engine.Log, runs its action and prints the log. When the action
 * loaded a scene, Step builds it before the next step, so a script fetched with Scenes.Script
 * belongs to the scene last built.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays every job once, doing the engine's part: builds each scene that src/ loads, presses the
/// buttons, moves colliders into the triggers and lets time pass, and prints what changed.
/// </summary>
static class Program
{
	static void Main()
	{
		Step("saved progress unlocks levels 2 and 3; the screen is 1920x1080; the ad SDKs fetch their first interstitials", () =>
		{
			PlayerPrefs.SetInt("Lock2", 1);
			PlayerPrefs.SetInt("Lock3", 1);
			Screen.SetResolution(1920, 1080, true);
			admob.Admob.Instance().loadInterstitial();
			AppLovin.PreloadInterstitial();
			Application.LoadLevel("Loading");
		});
		// By the tests, LoadingAdd shows an interstitial at 3 s, and Loading shows one at 4 s and
		// then loads MainMenu.
		Step("3 s pass", () => Engine.Run(3));
		Step("1 s more", () => Engine.Run(1));

		Step("the first frame", Engine.Frame);
		var levels = Scenes.Script<LevelSelectionCodeUI>();
		// Each press moves to the next of four pages, wrapping: Nextlevel1 shows page 2, and
		// Nextlevel4 shows page 1 again.
		Step("next page", levels.Nextlevel1);
		Step("next page", levels.Nextlevel2);
		Step("next page", levels.Nextlevel3);
		Step("next page", levels.Nextlevel4);
		Step("close the panel", Scenes.Script<BackCode>().Back);
		// Back loads MainMenu anew and Step rebuilds it, so the next steps fetch
		// LevelSelectionCodeUI again instead of using levels.
		Step("back", levels.Back);
		Step("the first frame", Engine.Frame);
		Step("press level 3, 4 s pass", () => { Scenes.Script<LevelSelectionCodeUI>().Level3(); Engine.Run(4); });
		Step("L3 on the map starts the level", () => Application.LoadLevel("Environment"));

		Step("the first frame", Engine.Frame);
		var cameras = Scenes.Script<CameraSwitch>();
		for (int i = 0; i < 5; i++)
			Step("switch camera, 0.1 s pass", () => { cameras.Count(); Engine.Run(0.1); });
		// At timeScale 0 the scaled clock stands still, so the Invoke that brings MapCamera back
		// waits for the next step.
		Step("pause, switch camera, 1 s pass", () => { Time.timeScale = 0; cameras.Count(); Engine.Run(1); });
		Step("resume, 0.1 s pass", () => { Time.timeScale = 1; Engine.Run(0.1); });
		Step("reverse", Scenes.Script<Code>().ForseT);
		Step("forward", Scenes.Script<Code>().ReverseT);
		// The rock stays Untagged, so the gate should ignore it; Scenes tags only the truck as
		// Player.
		var rock = new GameObject("Rock").AddComponent<Collider>();
		var truck = Scenes.Get("Truck").GetComponent<Collider>();
		Step("a rock enters the gate", () => Scenes.Get("Gate").SendMessage("OnTriggerEnter", rock));
		Step("the truck enters the gate", () => Scenes.Get("Gate").SendMessage("OnTriggerEnter", truck));
		Step("8 s pass", () => Engine.Run(8));
		Step("the truck enters the cave", () => Scenes.Get("CaveDoor").SendMessage("OnTriggerEnter", truck));
		Step("3 s pass", () => Engine.Run(3));
		Step("the truck reaches the launch site", () =>
		{
			Scenes.Get("LaunchSite").SendMessage("OnTriggerEnter", truck);
			Engine.Log.Add("Truck kinematic " + Scenes.Get("Truck").GetComponent<Rigidbody>().isKinematic);
		});
		Step("4 s pass", () => Engine.Run(4));
		Step("a press beside the on-screen attack button", () => { Engine.Press(5, 5); Engine.Frame(); });
		Step("a press on the on-screen attack button", () =>
		{
			// Scenes.Press scales the 1280x800 layout to the 1920x1080 screen set in the first
			// step.
			Scenes.Press(Scenes.Script<AttackButton>().c1);
			Engine.Frame();
			Engine.Log.Add("Missiile " + MissileNodes.Missiile);
		});
		Step("attack", Scenes.Script<AttackCode>().Attack);
		Step("the truck enters the finish, 2 s pass", () => { Scenes.Get("Finish").SendMessage("OnTriggerEnter", truck); Engine.Run(2); });
		Step("the truck enters the finish again, 2 s pass", () => { Scenes.Get("Finish").SendMessage("OnTriggerEnter", truck); Engine.Run(2); });
		Step("restart", Scenes.Script<LCode>().RESTART);
		// LevelComplete starts hidden in the rebuilt scene, so it is shown by hand before Next is
		// pressed.
		Step("the level is complete again: the panel shows", () => { Scenes.Get("LevelComplete").SetActive(true); Engine.Frame(); });
		Step("next", Scenes.Script<LCode>().Next);
		Step("the level is complete again: the panel shows", () => { Scenes.Get("LevelComplete").SetActive(true); Engine.Frame(); });
		Step("home", Scenes.Script<LCode>().Home);

		Step("4 s pass", () => Engine.Run(4));
		Step("the first frame, press level 6, 4 s pass", () =>
		{
			Engine.Frame();
			Scenes.Script<LevelSelectionCodeUI>().Level6();
			Engine.Run(4);
		});
		Step("L6 on the map starts the level", () => Application.LoadLevel("Environment"));
		foreach (var button in new[] { "Restart", "Next", "MainMenu" })
		{
			Step("level 6 is complete: its panel shows", () => { Scenes.Get("LevelCompleted").SetActive(true); Engine.Frame(); });
			Step("press " + button, () =>
			{
				Scenes.Press((Rect)typeof(LevelCompleteLevel6).GetField(button).GetValue(Scenes.Script<LevelCompleteLevel6>()));
				Engine.Frame();
			});
		}
	}

	/// <summary>
	/// Does one step and prints what changed; when the step loads a scene, builds it.
	/// </summary>
	static void Step(string what, Action action)
	{
		Engine.Log.Clear();
		action();
		Console.WriteLine(what + ": " + (Engine.Log.Count == 0 ? "nothing changed" : string.Join(", ", Engine.Log)));
		// Build clears the log itself, so whatever the new scene's Awake writes is never printed.
		if (Engine.Log.Any(line => line.StartsWith("scene ")))
			Scenes.Build(Application.loadedLevelName);
	}
}
