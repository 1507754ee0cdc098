using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of each scene that src/ loads by name, as the engine does from the scene
/// file: each script on an object of its own, one object for each name its public fields use
/// (fields of the same name in any case share it), the components the scripts look up, and the
/// truck as the player, tagged Player with a Collider.
/// </summary>
public static class Scenes
{
	static readonly string[] hidden = ("Map LoadingPannel Pannel2 Pannel3 Pannel4 Next2 Next3 Next4 Frontcam Topcam " +
		"Rwheelcam Lwheelcam Heli1 Heli2 CaveDoorOpenMessage Break MissileLauncherActive LevelComplete LevelCompleted " +
		"Fire Fire2 MissileCamera").Split(' ');
	static Dictionary<string, GameObject> objects;

	public static void Build(string scene)
	{
		objects = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
		if (scene == "Loading")
		{
			Add<Loading>("Loading");
			Add<LoadingAdd>("LoadingAdd");
		}
		else if (scene == "MainMenu")
		{
			Add<LevelSelectionCodeUI>("LevelSelection");
			Add<LevelSelectionCodeUIMain>("Locks");
			Add<LocKLevelCodeUnLocked>("Locks");
			Add<BackCode>("BackButton");
		}
		else if (scene == "Environment")
		{
			Get("Truck").tag = "Player";
			Get("Truck").AddComponent<Collider>();
			Add<CameraSwitch>("CameraButton");
			Add<Code>("Gear");
			Add<DoorOpen>("Gate");
			Add<DoorOpenCave>("CaveDoor");
			Add<LevelCompleteCode2>("LaunchSite");
			Add<AttackCode>("AttackCode");
			Add<AttackButton>("AttackButton1");
			Add<LCodePannelActive>("Finish");
			Add<LCode>("LevelComplete");
			Add<LevelCompleteLevel6>("LevelCompleted");
			Add<LevelCompleteCode>("LevelCompleteCode");
		}
		Engine.Log.Clear();
	}

	public static GameObject Get(string name)
	{
		if (!objects.TryGetValue(name, out var obj))
		{
			obj = objects[name] = new GameObject(name);
			obj.AddComponent<Image>();
			obj.AddComponent<Rigidbody>();
			obj.AddComponent<Animation>().enabled = false;
			obj.AddComponent<Animator>().enabled = false;
			obj.AddComponent<AudioSource>().enabled = false;
			obj.SetActive(!hidden.Contains(name) && !Regex.IsMatch(name, "^L[0-9]+$"));
		}
		return obj;
	}

	public static T Script<T>() where T : MonoBehaviour
	{
		return objects.Values.Select(obj => obj.GetComponent<T>()).First(script => script != null);
	}

	/// <summary>
	/// A press on the screen at the middle of a button laid out at 1280x800, for the next frame.
	/// </summary>
	public static void Press(Rect button)
	{
		Engine.Press((button.x + button.width / 2) * Screen.width / 1280f, (button.y + button.height / 2) * Screen.height / 800f);
	}

	static void Add<T>(string name) where T : MonoBehaviour, new()
	{
		var script = Get(name).AddComponent<T>();
		int rects = 0;
		foreach (var field in typeof(T).GetFields())
		{
			if (field.FieldType == typeof(GameObject))
				field.SetValue(script, Get(field.Name));
			else if (field.FieldType == typeof(Rect))
				field.SetValue(script, new Rect(40 + 250 * rects++, 600, 200, 100));
			else if (field.FieldType == typeof(GUIStyle))
				field.SetValue(script, new GUIStyle());
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip { name = field.Name });
		}
	}
}
