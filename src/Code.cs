/*
 * Swaps two pairs of UI objects between a forward state and a reverse state. ForseT shows R and
 * Rev's image and hides F and Forse's image, and ReverseT does the opposite. Start hides R's image
 * until ForseT first runs.
 */
using UnityEngine;
using UnityEngine.UI;
public class Code : MonoBehaviour {
	
	
	public GameObject F,R,Forse,Rev;
	// Use this for initialization
	void Start () 
	{
		R.gameObject.GetComponent<Image>().enabled = false;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void ForseT()
	{
		F.SetActive(false);
		R.SetActive(true);
		R.gameObject.GetComponent<Image>().enabled = true;
		Forse.gameObject.GetComponent<Image>().enabled = false;
		Rev.gameObject.GetComponent<Image>().enabled = true;
		
		
	}
	public void ReverseT()
	{
		F.SetActive(true);
		R.SetActive(false);
		Forse.gameObject.GetComponent<Image>().enabled = true;
		Rev.gameObject.GetComponent<Image>().enabled = false;
	}
}
