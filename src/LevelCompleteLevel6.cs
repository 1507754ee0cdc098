/*
 * Draws the level-complete screen with immediate-mode GUI: a background box and three image
 * buttons for next, main menu and restart, all scaled from a 1280x800 layout.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class LevelCompleteLevel6 : MonoBehaviour {

	public GameObject LevelCompleted;
	public GameObject truck;

	public Rect BackGroundR;
	public GUIStyle BackGround;

	public Rect MainMenu;
	public GUIStyle MainMenuS;

	public Rect Next;
	public GUIStyle NextS;

	public Rect Restart;
	public GUIStyle RestartS;
	public AudioClip Click;

	/// <summary>
	/// The Rect fields are authored in this design resolution; OnGUI divides the screen size by
	/// these values.
	/// </summary>
	private float native_width = 1280;
	private float native_height = 800;

	void Start () {
	
	}
	void Update()
	{



	}
	void OnGUI()
	{

        // Scales the GUI from a 1280x800 design size. On a 1920x1080 screen rx = 1.5 and ry =
        // 1.35, so the background and button Rects are given in design pixels.
        float rx = Screen.width / native_width;
        float ry = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));
        GUI.Box(BackGroundR, string.Empty, BackGround);

		// Runs on every OnGUI pass, so the truck is hidden again each time the screen is drawn.
		truck.SetActive (false);

		// GUI.Button returns true only on the event that completes a click, so each branch runs
		// once per press.
		if(GUI.Button(Next,string.Empty, NextS))
		{
			AudioSource.PlayClipAtPoint(Click, transform.position);
			PlayerPrefs.SetInt ("Restart", 1);
			Application.LoadLevel ("Environment");
			LevelCompleted.SetActive (false);
		}
		if (GUI.Button (MainMenu, string.Empty, MainMenuS)) 
		{
			AudioSource.PlayClipAtPoint(Click, transform.position);
			Application.LoadLevel ("Loading");
		}
		if (GUI.Button (Restart, string.Empty, RestartS)) 
		{
			AudioSource.PlayClipAtPoint(Click, transform.position);
			PlayerPrefs.SetInt ("Restart", 0);
			PlayerPrefs.SetInt("Map",1);
			Application.LoadLevel(Application.loadedLevelName);

		}

		}
}
