using UnityEngine;

public class AttackCode : MonoBehaviour {

	public GameObject CameraTruck;
	public GameObject MissileCamera;
	public GameObject AttackButton;
	// Use this for initialization
	void Start () {
		// Resets time scale on load, in case an earlier scene left it changed.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Public so a UI button can call it. It hands the view from the truck camera to the missile
	/// camera.
	/// </summary>
	public void Attack()
	{
		Time.timeScale = 1;
		MissileNodes.Missiile = true;
		print ("okcameraWork");
		CameraTruck.SetActive(false);
		MissileCamera.SetActive(true);
		AttackButton.SetActive(false);
	}
}
