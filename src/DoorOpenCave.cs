/*
 * When a Player-tagged object enters the trigger, enables this object's Animator, hides Heli, and
 * shows the cave-door message and Break. Three seconds later, t1 hides the message and Break
 * again.
 */
using UnityEngine;

public class DoorOpenCave : MonoBehaviour {
	public GameObject MainTruck;
	public GameObject Break;
	public GameObject Heli;
	public GameObject CaveDoorOpenMessage;
	// Use this for initialization
	void Start () {
		
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			gameObject.GetComponent<Animator>().enabled = true;
			Heli.SetActive(false);
			CaveDoorOpenMessage.SetActive(true);
			Break.SetActive(true);
			
			Invoke("t1",3);
		}
	}
	void t1()
	{
		CaveDoorOpenMessage.SetActive(false);
		Break.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
