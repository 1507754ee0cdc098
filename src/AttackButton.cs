/*
 * Draws an IMGUI button with no text, laid out in 1280x800 units and scaled to the screen.
 * Pressing it launches the missile sequence: it plays a click, unpauses time, and sets the shared
 * MissileNodes.Missiile flag. It then turns on the fire effects and the missile camera, enables
 * the missile's Animator, and deactivates AttackButton1.
 */
using UnityEngine;
using UnityEngine.UI;
public class AttackButton : MonoBehaviour {

	
	public GameObject Fire;
	public GameObject Fire2;
	public GameObject CameraTruck;
	public GameObject MissileCamera;
	public GameObject Missile;
	public GameObject MainMissile;
	public GameObject AttackButton1;
	public AudioClip Click;

	
	public Rect c1;
	public GUIStyle c1s;
	
	private float native_width = 1280;
	private float native_height = 800;
	
	void Start () 
	{
		

		
		
	}
	
	
	void Update () {

	
	

	}
	void OnGUI()
	{

		// The scale maps layout units to pixels. For example, on a 1920x1200 screen rx and ry are
		// both 1.5, so a c1 at x=100 is drawn at pixel 150.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));
		
		
		
		if (GUI.Button (c1, "", c1s)) {
			AudioSource.PlayClipAtPoint (Click, transform.position);
			MainMissile.GetComponent<AudioSource>().enabled = true;
			Time.timeScale = 1;
			MissileNodes.Missiile = true;
			Fire.SetActive(true);
			Fire2.SetActive(true);
			print ("okcameraWork");
			MissileCamera.SetActive(true);
			Missile.gameObject.GetComponent<Animator>().enabled = true;
			AttackButton1.SetActive(false);
			
		}
	}
}
