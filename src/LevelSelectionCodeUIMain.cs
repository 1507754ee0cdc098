/*
 * Each frame, reads the PlayerPrefs keys "Lock2" to "Lock20" and hides the matching lock object
 * when a key equals 1. Level 1 has no lock field.
 */
using UnityEngine;

public class LevelSelectionCodeUIMain : MonoBehaviour {
	/// <summary>
	/// Lock overlays indexed by level number, each matched to the PlayerPrefs key of the same name.
	/// </summary>
	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;
	public GameObject Lock5;
	public GameObject Lock6;
	public GameObject Lock7;
	public GameObject Lock8;
	public GameObject Lock9;
	public GameObject Lock10;
	public GameObject Lock11;
	public GameObject Lock12;
	public GameObject Lock13;
	public GameObject Lock14;
	public GameObject Lock15;
	public GameObject Lock16;
	public GameObject Lock17;
	public GameObject Lock18;
	public GameObject Lock19;
	public GameObject Lock20;



	void Update()
	{
		// A missing key reads as 0, so a lock stays shown until its key is written as exactly 1;
		// any other value, such as 2, also keeps it shown.
		if (PlayerPrefs.GetInt ("Lock2") == 1) {
			// Locks are only hidden here, never shown again, so clearing a key during the scene
			// leaves its lock hidden.
			Lock2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock3") == 1) {
			Lock3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock4") == 1) {
			Lock4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock5") == 1) {
			Lock5.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock6") == 1) {
			Lock6.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock7") == 1) {
			Lock7.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock8") == 1) {
			Lock8.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock9") == 1) {
			Lock9.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock10") == 1) {
			Lock10.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock11") == 1) {
			Lock11.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock12") == 1) {
			Lock12.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock13") == 1) {
			Lock13.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock14") == 1) {
			Lock14.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock15") == 1) {
			Lock15.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock16") == 1) {
			Lock16.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock17") == 1) {
			Lock17.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock18") == 1) {
			Lock18.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock19") == 1) {
			Lock19.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock19") == 1) {
			Lock19.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("Lock20") == 1) {
			Lock20.SetActive (false);
		}
	}
}
