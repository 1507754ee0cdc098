/*
 * Cycles the view through five camera setups, one step per Count call, with count as the step
 * index 0 to 4 that wraps back to 0. Each step plays a click, turns cameras on and off, and hides
 * MapCamera. It then schedules t1 for 0.1 seconds later to show MapCamera again, so the map view
 * drops out briefly on every switch.
 */
using UnityEngine;
using UnityEngine.UI;
public class CameraSwitch : MonoBehaviour {

	public AudioClip Click;
	public GameObject MapCamera;
	public GameObject RccMaincam;
	public GameObject Topcam;
	public GameObject Frontcam;
	public GameObject Rwheelcam;
	public GameObject Lwheelcam;
	private int count;
	
	
	private float native_width = 1280;
	private float native_height = 800;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void t1()
	{

		MapCamera.SetActive (true);
		
	}
	public void Count()
	{
		// The steps enable Frontcam, Topcam, Rwheelcam, Lwheelcam and then RccMaincam in turn, and
		// only the last step resets count to 0.
		if (count == 0) {
			// t1 is looked up by its string name, so renaming that method would stop all five
			// Invoke calls from restoring MapCamera.
			Invoke ("t1",0.1f);
			AudioSource.PlayClipAtPoint (Click, transform.position);
			Frontcam.SetActive (true);
			RccMaincam.SetActive (false);
			MapCamera.SetActive (false);
			Topcam.SetActive (false);
			count++;
		}
		else if (count == 1) {
			Invoke ("t1",0.1f);
			AudioSource.PlayClipAtPoint (Click, transform.position);
			RccMaincam.SetActive (false);
			Frontcam.SetActive (false);
			Topcam.SetActive (true);
			MapCamera.SetActive (false);
			count++;
		}
	
		else if (count == 2) {
			Invoke ("t1",0.1f);
			AudioSource.PlayClipAtPoint (Click, transform.position);
			Rwheelcam.SetActive (true);
			Topcam.SetActive (false);
			Frontcam.SetActive (false);
			MapCamera.SetActive (false);
			count++;
		} 
		else if (count == 3) {
			Invoke ("t1",0.1f);
			AudioSource.PlayClipAtPoint (Click, transform.position);
			Rwheelcam.SetActive (false);
			Lwheelcam.SetActive (true);
			Topcam.SetActive (false);
			Frontcam.SetActive (false);
			MapCamera.SetActive (false);
			count++;
			
		} 
		else if (count == 4) {
			Invoke ("t1",0.1f);
			AudioSource.PlayClipAtPoint (Click, transform.position);
			Rwheelcam.SetActive (false);
			RccMaincam.SetActive (true);
			Lwheelcam.SetActive (false);
			Topcam.SetActive (false);
			Frontcam.SetActive (false);
			MapCamera.SetActive (false);
			count=0;
		}
	}
	
	
}
