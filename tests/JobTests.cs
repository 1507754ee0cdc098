/*
 * Checks each job of the game against the log lines and object states it must leave. Engine state
 * is static, so the constructor resets it and the missile flag before every test, since xUnit
 * makes a new instance for each. Load builds a scene, runs its first frame and clears the log, so
 * assertions see only what the test itself caused. Timed jobs are checked on both sides of their
 * delay by driving Engine.Run.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// Each job of the game, played on the scenes the example builds, through the engine stand-in's
/// frame loop. The stand-in's state is static, as Unity's is: each test starts the app anew.
/// </summary>
public class JobTests
{
	/// <summary>
	/// The ad-show lines of the four SDKs; AdsShown keeps only these, to count the ads a job shows.
	/// </summary>
	static readonly string[] Ads = { "AdMob interstitial shown", "AppLovin interstitial shown", "StartApp ad shown", "Unity Ads shown" };

	public JobTests()
	{
		Engine.Reset();
		MissileNodes.Missiile = false;
	}

	static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Scenes.Build(scene);
		// The frame runs Start on the new scripts; clearing after it keeps the startup's own
		// changes out of the assertions.
		Engine.Frame();
		Engine.Log.Clear();
	}

	static bool Active(string name)
	{
		return Scenes.Get(name).activeSelf;
	}

	static string[] AdsShown()
	{
		return Engine.Log.Where(Ads.Contains).ToArray();
	}

	static void Enter(string trigger, string tag)
	{
		var collider = Scenes.Get("Truck").GetComponent<Collider>();
		Scenes.Get("Truck").tag = tag;
		Scenes.Get(trigger).SendMessage("OnTriggerEnter", collider);
	}

	static void FirstAdMobOrAppLovin(bool admobReady)
	{
		if (admobReady)
			admob.Admob.Instance().loadInterstitial();
		// AppLovin is always preloaded, AdMob only when asked; the expected rows show that AdMob's
		// interstitial is used when it is ready.
		AppLovin.PreloadInterstitial();
		Load("Loading");
	}

	[Theory]
	[InlineData(true, "AdMob interstitial shown", "AdMob interstitial loaded")]
	[InlineData(false, "AppLovin interstitial shown", "AppLovin interstitial preloaded")]
	public void LoadingShowsOneInterstitialAfter4SecondsThenLoadsMainMenu(bool admobReady, string shown, string queued)
	{
		// Starting paused checks that the loading scene sets timeScale back to 1, without which
		// the scaled Invoke delays would never pass.
		Time.timeScale = 0;
		FirstAdMobOrAppLovin(admobReady);
		Engine.Run(3);
		Assert.Equal(1, Time.timeScale);
		Engine.Log.Clear();
		// 0.9 s is 45 frames, still short of the 4 s delay; the 5 frames of the next 0.1 s reach
		// it.
		Engine.Run(0.9);
		Assert.Empty(Engine.Log);
		Engine.Run(0.1);
		Assert.Equal(new[] { shown, queued, "scene MainMenu loaded" }, Engine.Log);
	}

	[Theory]
	[InlineData(true, "AdMob interstitial shown")]
	[InlineData(false, "AppLovin interstitial shown")]
	public void LoadingAddShowsOneInterstitialAfter3SecondsAndKeepsTheScene(bool admobReady, string shown)
	{
		FirstAdMobOrAppLovin(admobReady);
		Engine.Run(2.9);
		Assert.Empty(AdsShown());
		Engine.Run(0.1);
		Assert.Equal(new[] { shown }, AdsShown());
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	public static readonly object[][] Levels = Enumerable.Range(1, 20).Select(n => new object[] { n }).ToArray();

	[Theory]
	[MemberData(nameof(Levels))]
	public void PickingALevelShowsItsMapAfter4Seconds(int level)
	{
		PlayerPrefs.SetInt("Level", 5);
		PlayerPrefs.SetInt("Map", 1);
		Load("MainMenu");
		Assert.Equal(0, PlayerPrefs.GetInt("Level"));
		Assert.Equal(0, PlayerPrefs.GetInt("Map"));
		typeof(LevelSelectionCodeUI).GetMethod("Level" + level).Invoke(Scenes.Script<LevelSelectionCodeUI>(), null);
		Assert.Equal(new[] { "Click played", "AdMob banner LS removed", "AdMob banner LS1 removed", "LoadingPannel shown", "Pannel hidden" }, Engine.Log);
		Engine.Run(3.9);
		Assert.False(Active("Map"));
		Engine.Run(0.1);
		// Scenes.Get starts every object named L and a number hidden, so only the picked level's
		// marker shows.
		Assert.True(Active("Map") && Active("L" + level));
		Assert.False(Active("LoadingPannel"));
		Assert.Equal(1, PlayerPrefs.GetInt("Map"));
		Assert.Equal(level, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void LevelPagesCycleWithOnePageAndItsNextButtonShown()
	{
		Load("MainMenu");
		var levels = Scenes.Script<LevelSelectionCodeUI>();
		var presses = new System.Action[] { levels.Nextlevel1, levels.Nextlevel2, levels.Nextlevel3, levels.Nextlevel4 };
		for (int i = 0; i < 4; i++)
		{
			presses[i]();
			// Pressing Nextlevel(i+1) shows page (i+1) % 4 + 1: i = 0 gives page 2, and i = 3
			// wraps to page 1.
			int page = (i + 1) % 4 + 1;
			for (int n = 1; n <= 4; n++)
			{
				Assert.Equal(n == page, Active("Pannel" + n));
				Assert.Equal(n == page, Active("Next" + n));
			}
		}
	}

	[Fact]
	public void BackFromLevelSelectShowsAnInterstitialRemovesBannersAndLoadsMainMenu()
	{
		admob.Admob.Instance().loadInterstitial();
		Load("MainMenu");
		Scenes.Script<LevelSelectionCodeUI>().Back();
		// The log carries MainMenu's load twice in this one call: right after the interstitial,
		// and again after the click.
		Assert.Equal(new[] { "AdMob interstitial shown", "AdMob interstitial loaded", "scene MainMenu loaded", "AdMob banner LS removed", "AdMob banner LS1 removed", "Click played", "scene MainMenu loaded" }, Engine.Log);
	}

	[Theory]
	[InlineData(typeof(LevelSelectionCodeUIMain))]
	[InlineData(typeof(LocKLevelCodeUnLocked))]
	public void LockOverlaysHideEachFrameOnceTheirKeyIs1(System.Type locks)
	{
		Load("MainMenu");
		foreach (var script in new Behaviour[] { Scenes.Script<LevelSelectionCodeUIMain>(), Scenes.Script<LocKLevelCodeUnLocked>() })
			script.enabled = script.GetType() == locks;
		PlayerPrefs.SetInt("Lock2", 1);
		PlayerPrefs.SetInt("Lock11", 1);
		PlayerPrefs.SetInt("Lock20", 1);
		Engine.Frame();
		for (int n = 2; n <= 20; n++)
			Assert.Equal(n != 2 && n != 11 && n != 20, Active("Lock" + n));

		// A key set after start still hides its overlay on the next frame, so the check runs each
		// frame.
		PlayerPrefs.SetInt("Lock19", 1);
		Engine.Frame();
		Assert.False(Active("Lock19"));
	}

	[Fact]
	public void SwitchingCameraCyclesViewsAndBringsTheMapCameraBack()
	{
		Load("Environment");
		// Six presses run through the five views and wrap back to Frontcam; Distinct drops the
		// repeat, so exactly one name may be active.
		var views = new[] { "Frontcam", "Topcam", "Rwheelcam", "Lwheelcam", "RccMaincam", "Frontcam" };
		foreach (var view in views)
		{
			Engine.Log.Clear();
			Scenes.Script<CameraSwitch>().Count();
			Assert.Equal("Click played", Engine.Log[0]);
			Assert.False(Active("MapCamera"));
			Assert.Equal(new[] { view }, views.Distinct().Where(Active));
			Engine.Run(0.1);
			Assert.True(Active("MapCamera"));
		}
	}

	[Fact]
	public void TheMapCameraWaitsWhileTimeIsPaused()
	{
		Load("Environment");
		Time.timeScale = 0;
		Scenes.Script<CameraSwitch>().Count();
		// Fifty frames at timeScale 0 add no scaled time, so the 0.1 s Invoke stays pending.
		Engine.Run(1);
		Assert.False(Active("MapCamera"));
		Time.timeScale = 1;
		Engine.Run(0.1);
		Assert.True(Active("MapCamera"));
	}

	[Fact]
	public void ForwardAndReverseSwapTheirImages()
	{
		Load("Environment");
		// Scenes.Get adds every Image enabled, so R's being off means the scene's startup turned
		// it off.
		Assert.False(Scenes.Get("R").GetComponent<UnityEngine.UI.Image>().enabled);
		Scenes.Script<Code>().ForseT();
		Assert.Equal(new[] { "F hidden", "R Image on", "Forse Image off" }, Engine.Log);
		Engine.Log.Clear();
		Scenes.Script<Code>().ReverseT();
		Assert.Equal(new[] { "F shown", "R hidden", "Forse Image on", "Rev Image off" }, Engine.Log);
	}

	[Fact]
	public void GateDoorsOpenForThePlayerAndHeli2ReplacesHeli1After8Seconds()
	{
		Load("Environment");
		Enter("Gate", "Player");
		Assert.Equal(new[] { "Door1 Animation on", "Door2 Animation on", "Heli1 shown" }, Engine.Log);
		Engine.Run(7.9);
		Assert.False(Active("Heli2"));
		Engine.Run(0.1);
		Assert.False(Active("Heli1"));
		Assert.True(Active("Heli2"));
	}

	[Fact]
	public void CaveDoorOpensForThePlayerAndItsMessageHidesAfter3Seconds()
	{
		Load("Environment");
		Enter("CaveDoor", "Player");
		Assert.Equal(new[] { "CaveDoor Animator on", "Heli hidden", "CaveDoorOpenMessage shown", "Break shown" }, Engine.Log);
		Engine.Run(3);
		Assert.False(Active("CaveDoorOpenMessage") || Active("Break"));
	}

	[Fact]
	public void LaunchSiteStopsTheTruckAndShowsTheMissileLauncherAfter4Seconds()
	{
		Load("Environment");
		Enter("LaunchSite", "Player");
		Assert.True(Scenes.Get("Truck").GetComponent<Rigidbody>().isKinematic);
		Engine.Run(3.9);
		Assert.False(Active("MissileLauncherActive"));
		Engine.Run(0.1);
		Assert.True(Active("MissileLauncherActive"));
		foreach (var name in new[] { "RccCanvas", "camera", "RccMainCamera", "MapCamera", "Pause", "Setting", "clock", "clock1", "RemainingTime", "Truck" })
			Assert.False(Active(name), name);
	}

	[Fact]
	public void TriggersIgnoreAColliderNotTaggedPlayer()
	{
		Load("Environment");
		foreach (var trigger in new[] { "Gate", "CaveDoor", "LaunchSite", "Finish" })
			Enter(trigger, "Untagged");
		Engine.Run(8);
		Assert.Empty(Engine.Log);
		Assert.False(Scenes.Get("Truck").GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void AttackHandsTheViewToTheMissileCamera()
	{
		// Environment's startup restores timeScale from a pause, and Attack does the same when
		// paused again.
		Time.timeScale = 0;
		Load("Environment");
		Assert.Equal(1, Time.timeScale);
		Time.timeScale = 0;
		Scenes.Script<AttackCode>().Attack();
		Assert.Equal(1, Time.timeScale);
		Assert.True(MissileNodes.Missiile);
		Assert.Equal(new[] { "okcameraWork", "CameraTruck hidden", "MissileCamera shown", "AttackButton hidden" }, Engine.Log);
	}

	[Fact]
	public void OnScreenAttackButtonScalesWithTheScreenAndFiresOnAPressInside()
	{
		Screen.SetResolution(1920, 1080, true);
		Load("Environment");
		Time.timeScale = 0;
		var c1 = Scenes.Script<AttackButton>().c1;
		// A press at the rect's own centre misses, so OnGUI draws the button through a GUI.matrix
		// scaled to the screen. Scenes.Press multiplies by 1920/1280 = 1.5 and 1080/800 = 1.35: a
		// centre at (140, 650) is pressed at (210, 877.5).
		Engine.Press(c1.x + c1.width / 2, c1.y + c1.height / 2);
		Engine.Frame();
		Assert.Empty(Engine.Log);

		Scenes.Press(c1);
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
		Assert.True(MissileNodes.Missiile);
		Assert.Equal(new[] { "Click played", "MainMissile AudioSource on", "Fire shown", "Fire2 shown", "okcameraWork", "MissileCamera shown", "Missile Animator on", "AttackButton1 hidden" }, Engine.Log);
	}

	[Theory]
	[InlineData("Unity Ads shown", null)]
	[InlineData("AppLovin interstitial shown", "AppLovin interstitial preloaded")]
	[InlineData("StartApp ad shown", "StartApp ad loaded")]
	public void LevelCompleteShowsTheBannerAndOneAdInOrderOncePerScene(string ad, string next)
	{
		// Unity Ads is ready only in the first row, AppLovin is preloaded in the first two and
		// StartApp is loaded in all three. One ad per row means Unity Ads goes before AppLovin,
		// and AppLovin before StartApp.
		if (ad == "Unity Ads shown")
			Advertisement.Initialize("game");
		if (ad != "StartApp ad shown")
			AppLovin.PreloadInterstitial();
		StartApp.StartAppWrapper.loadAd();
		// SDK state carries over between scenes, and a shown AppLovin or StartApp ad is loaded
		// again while Unity Ads stays ready, so the second scene expects the same ad.
		for (int scene = 0; scene < 2; scene++)
		{
			Load("Environment");
			Enter("Finish", "Player");
			Engine.Run(1.9);
			Assert.False(Active("LevelComplete"));
			Engine.Run(0.1);
			Assert.Equal("AdMob banner LEVELCOMPLETERBANNER shown", Engine.Log[0]);
			Assert.Equal(new[] { ad }, AdsShown());
			// Log.Contains(null) is false, so the Unity row expects no reload line.
			Assert.Equal(next != null, Engine.Log.Contains(next));
			Assert.True(Active("LevelComplete"));
			Assert.False(Active("Truck"));

			// Entering again in the same scene brings the panel back but must show no second ad.
			Scenes.Get("LevelComplete").SetActive(false);
			Engine.Log.Clear();
			Enter("Finish", "Player");
			Engine.Run(2);
			Assert.Empty(AdsShown());
			Assert.True(Active("LevelComplete"));
		}
	}

	[Fact]
	public void LevelCompleteButtonsRemoveTheBannerAndLoadTheirScene()
	{
		string Press(System.Action<LCode> button)
		{
			Load("Environment");
			Scenes.Get("LevelComplete").SetActive(true);
			Engine.Frame();
			Assert.False(Active("Truck"));
			// The panel was shown by hand, so the banner is put up here; removal is logged only
			// for a banner the SDK holds.
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 130), admob.AdPosition.TOP_RIGHT, 0, "id", "LEVELCOMPLETERBANNER");
			Engine.Log.Clear();
			button(Scenes.Script<LCode>());
			return string.Join(", ", Engine.Log);
		}
		Assert.Equal("Click played, AdMob banner LEVELCOMPLETERBANNER removed, scene Loading loaded", Press(panel => panel.Home()));
		// RESTART and Next differ in the Restart key, 0 or 1, and RESTART also sets Map to 1.
		Assert.Equal("Click played, AdMob banner LEVELCOMPLETERBANNER removed, Map = 1, Restart = 0, scene Environment loaded", Press(panel => panel.RESTART()));
		Assert.Equal("Click played, AdMob banner LEVELCOMPLETERBANNER removed, Restart = 1, scene Environment loaded", Press(panel => panel.Next()));
	}

	[Fact]
	public void Level6PanelKeepsTheTruckHiddenAndItsScaledButtonsLoadTheirScene()
	{
		Screen.SetResolution(1920, 1080, true);
		string Press(string button)
		{
			Load("Environment");
			Scenes.Get("LevelCompleted").SetActive(true);
			Engine.Frame();
			Scenes.Get("Truck").SetActive(true);
			Engine.Frame();
			Assert.False(Active("Truck"));
			var background = Scenes.Script<LevelCompleteLevel6>().BackGroundR;
			// The background's centre, scaled by 1.5 and 1.35, lies inside a box drawn in the last
			// frame, so this panel also draws through a scaled matrix.
			Assert.True(Engine.Drawn((background.x + background.width / 2) * 1.5f, (background.y + background.height / 2) * 1.35f));
			Engine.Log.Clear();
			Scenes.Press((Rect)typeof(LevelCompleteLevel6).GetField(button).GetValue(Scenes.Script<LevelCompleteLevel6>()));
			Engine.Frame();
			return string.Join(", ", Engine.Log);
		}
		// The panel hides only after the scene load is logged, as the frame goes on after
		// LoadLevel.
		Assert.Equal("Click played, Restart = 1, scene Environment loaded, LevelCompleted hidden", Press("Next"));
		Assert.Equal("Click played, scene Loading loaded", Press("MainMenu"));
		Assert.Equal("Click played, Restart = 0, Map = 1, scene Environment loaded", Press("Restart"));
	}

	[Fact]
	public void BackHidesThePanel()
	{
		Load("MainMenu");
		Scenes.Script<BackCode>().Back();
		Assert.False(Active("back"));
	}
}
