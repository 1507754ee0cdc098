/*
 * When an object tagged Player enters the trigger, enables both doors' Animation components and
 * activates Heli1. Eight seconds later, t1 replaces Heli1 with Heli2.
 */
using UnityEngine;

public class DoorOpen : MonoBehaviour {

	public GameObject Door1,Door2;
	public GameObject Heli1,Heli2;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") {
			Door1.gameObject.GetComponent<Animation>().enabled = true;
			Door2.gameObject.GetComponent<Animation>().enabled = true;
			Heli1.SetActive(true);
			
			Invoke("t1",8);
		}
	}
	void t1()
	{
		Heli1.SetActive(false);
		Heli2.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
