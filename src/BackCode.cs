using UnityEngine;

public class BackCode : MonoBehaviour {
	
	public GameObject back;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only hides the panel. Calling it again while hidden has no effect.
	/// </summary>
	public void Back()
	{
		back.SetActive (false);
	}
}
