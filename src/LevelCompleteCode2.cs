/*
 * When an object tagged "Player" enters this trigger, freezes the truck's Rigidbody by making it
 * kinematic. Four seconds later it hides the map, cameras, HUD, pause, settings, timer objects and
 * truck, and activates MissileLauncherActive.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;



public class LevelCompleteCode2 : MonoBehaviour
{

    public GameObject MissileLauncherActive;
    public GameObject LevelComplete;
    public GameObject Truck;
    public GameObject RccCanvas;
    public GameObject RccMainCamera;
    public GameObject Pause;
    public GameObject Setting;
    public GameObject clock;
    public GameObject clock1;
    public GameObject camera;
    public GameObject RemainingTime;
    public GameObject MapCamera;
	
    void Start()
    {
        // Invoke below counts scaled time, so a timeScale left at 0 would keep t1 from ever
        // firing.
        Time.timeScale = 1;

    }
    void Update()
    {
    }

    void t1()
    {
        MapCamera.SetActive(false);
        
        RccCanvas.SetActive(false);
        camera.SetActive(false);
        
        RccMainCamera.SetActive(false);
        Pause.SetActive(false);
        Setting.SetActive(false);
        clock.SetActive(false);
        clock1.SetActive(false);
        RemainingTime.SetActive(false);
        MissileLauncherActive.SetActive(true);
        Truck.SetActive(false);
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Truck.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            Invoke("t1", 4);
        }

    }

}
