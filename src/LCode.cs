/*
 * Handles the level-complete panel's buttons. Each one plays the click clip at this object's
 * position, removes the "LEVELCOMPLETERBANNER" native banner that LCodePannelActive shows, and
 * then loads a scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class LCode : MonoBehaviour
{

    public GameObject LevelCompleted;
    public GameObject truck;
    public AudioClip Click;

    void Start()
    {
        truck.SetActive(false);
    }

    public void Home()
    {
		AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LEVELCOMPLETERBANNER");
        Application.LoadLevel("Loading");
		
    }

    public void RESTART()
    {
		AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LEVELCOMPLETERBANNER");
      
		// Restart writes Map=1 and Restart=0 before reloading the current scene by name. Next
		// writes Restart=1 instead and loads "Environment".
		PlayerPrefs.SetInt("Map", 1);
		PlayerPrefs.SetInt("Restart", 0);
        Application.LoadLevel(Application.loadedLevelName);
      
    }

    public void Next()
    {
        
		AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LEVELCOMPLETERBANNER");
      
		PlayerPrefs.SetInt("Restart", 1);
		Application.LoadLevel("Environment");
    }
 

}
