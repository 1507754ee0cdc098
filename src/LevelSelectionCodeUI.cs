/*
 * Drives the level-select screen. Start shows two native banners and resets the "Map" and "Level"
 * PlayerPrefs to 0. A LevelN button removes both banners, hides the button grid and shows the
 * loading panel; four seconds later LeN writes Level=N and Map=1, hides loading and shows the map
 * plus that level's L object. Nextlevel1 to Nextlevel4 page through four button panels in a cycle,
 * and Back returns to "MainMenu".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class LevelSelectionCodeUI : MonoBehaviour
{
    bool showstartapp;

    /// <summary>
    /// Map, LoadingPannel and L1 to L20 are toggled by the delayed LeN methods. Pannel is the
    /// level-button grid hidden when a level is picked.
    /// </summary>
    public GameObject Map;
    public GameObject LoadingPannel;
    /// <summary>
    /// Pannel1 to Pannel4 are pages of level buttons and Next1 to Next4 their matching next
    /// buttons; after any NextlevelN call exactly one page and one next button are active.
    /// </summary>
    public GameObject Pannel1;
    public GameObject Pannel2;
    public GameObject Pannel3;
    public GameObject Pannel4;
    public GameObject Next1;
    public GameObject Next2;
    public GameObject Next3;
    public GameObject Next4;
    /// <summary>
    /// Per-level objects; each LeN activates only its own LN and deactivates none of the others.
    /// </summary>
    public GameObject L1;
    public GameObject L2;
    public GameObject L3;
    public GameObject L4;
    public GameObject L5;
    public GameObject L6;
    public GameObject L7;
    public GameObject L8;
    public GameObject L9;
    public GameObject L10;
    public GameObject L11;
    public GameObject L12;
    public GameObject L13;
    public GameObject L14;
    public GameObject L15;
    public GameObject L16;
    public GameObject L17;
    public GameObject L18;
    public GameObject L19;
    public GameObject L20;

    public GameObject BackButton;
    public GameObject Pannel;

    public AudioClip Click;

    /// <summary>
    /// Set true each time Start runs; being static, it is shared with any other instance of this
    /// class.
    /// </summary>
    public static bool OnlyOnce1;

    void Start()
    {

        // The last argument is the key each banner is stored under. Every LevelN and Back remove
        // "LS" and "LS1" by these same keys, so renaming one means renaming all.
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 132), admob.AdPosition.TOP_RIGHT, 0, "YOUR_ADMOB_LEVELS_NATIVE_ID", "LS");
        admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 80), admob.AdPosition.BOTTOM_CENTER, 0, "YOUR_ADMOB_BANNER_ID", "LS1");
        // Level and Map stay at 0 from here until a LeN method runs after a level pick.
        PlayerPrefs.SetInt("Level", 0);
        OnlyOnce1 = true;
        PlayerPrefs.SetInt("Map", 0);
    }
    void Awake()
    {
        // Awake runs before Start, so Map is already 0 while other objects in this scene
        // initialize; Start writes it again.
        PlayerPrefs.SetInt("Map", 0);
    }
    void Update()
    {
       
    }

	/// <summary>
	/// Runs four seconds after Level1 through Invoke. Steps: Map=1 and the map shown, loading
	/// hidden, Level=1, then L1 shown. After picking level 1, PlayerPrefs hold Map=1 and Level=1.
	/// </summary>
	void Le1()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 1);
		L1.SetActive (true);
	}
	void Le2()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 2);
		L2.SetActive (true);
	}
	void Le3()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 3);
		L3.SetActive (true);
	}
	void Le4()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 4);
		L4.SetActive (true);
	}
	void Le5()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 5);
		L5.SetActive (true);
	}
	/// <summary>
	/// Same sequence with index 6: Level becomes 6 and only L6 is activated.
	/// </summary>
	void Le6()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 6);
		L6.SetActive (true);
	}
	void Le7()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 7);
		L7.SetActive (true);
	}
	void Le8()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 8);
		L8.SetActive (true);
	}
	void Le9()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 9);
		L9.SetActive (true);
	}
	/// <summary>
	/// Invoke finds these methods by name string, so renaming any LeN without updating its LevelN
	/// string means the delayed call never happens.
	/// </summary>
	void Le10()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 10);
		L10.SetActive (true);
	}
	void Le11()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 11);
		L11.SetActive (true);
	}
	void Le12()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 12);
		L12.SetActive (true);
	}
	void Le13()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 13);
		L13.SetActive (true);
	}
	void Le14()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 14);
		L14.SetActive (true);
	}
	void Le15()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 15);
		L15.SetActive (true);
	}
	void Le16()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 16);
		L16.SetActive (true);
	}
	void Le17()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 17);
		L17.SetActive (true);
	}
	void Le18()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 18);
		L18.SetActive (true);
	}
	void Le19()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 19);
		L19.SetActive (true);
	}
	/// <summary>
	/// Across Le1 to Le20, Level ranges from 1 to 20; the 0 written in Start remains until one of
	/// them runs.
	/// </summary>
	void Le20()
	{
		PlayerPrefs.SetInt("Map",1);
		Map.SetActive(true);
		LoadingPannel.SetActive (false);
		PlayerPrefs.SetInt ("Level", 20);
		L20.SetActive (true);
	}
    /// <summary>
    /// The grid hides and loading shows at once, while the map switch waits for the four-second
    /// Invoke. That timer counts scaled time and stalls while timeScale is 0.
    /// </summary>
    public void Level1()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le1",4);
		Pannel.SetActive (false);

    }
    public void Level2()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le2",4);
		Pannel.SetActive (false);
    }

    public void Level3()
    {
		AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le3",4);
		Pannel.SetActive (false);

    }

    public void Level4()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le4",4);
		Pannel.SetActive (false);
    }

    public void Level5()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le5",4);
		Pannel.SetActive (false);
    }
    public void Level6()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le6",4);
		Pannel.SetActive (false);
    }

    /// <summary>
    /// For level 7: the banners are removed and loading is shown now; four seconds later Le7 sets
    /// Level=7 and Map=1 and shows L7.
    /// </summary>
    public void Level7()
    {
		AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le7",4);
		Pannel.SetActive (false);

    }

    public void Level8()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le8",4);
		Pannel.SetActive (false);
    }
    public void Level9()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le9",4);
		Pannel.SetActive (false);
    }
    public void Level10()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le10",4);
		Pannel.SetActive (false);

    }
    public void Level11()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le11",4);
		Pannel.SetActive (false);

    }

    public void Level12()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le12",4);
		Pannel.SetActive (false);


    }

    public void Level13()
    {
		AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le13",4);
		Pannel.SetActive (false);


    }

    public void Level14()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le14",4);
		Pannel.SetActive (false);

    }
    public void Level15()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le15",4);
		Pannel.SetActive (false);

    }
    public void Level16()
    {

        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le16",4);
		Pannel.SetActive (false);
        
    }
    public void Level17()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le17",4);
		Pannel.SetActive (false);
        
    }

    public void Level18()
    {

        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le18",4);
		Pannel.SetActive (false);

    }
    public void Level19()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le19",4);
		Pannel.SetActive (false);
    }
    public void Level20()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		LoadingPannel.SetActive (true);
		Invoke("Le20",4);
		Pannel.SetActive (false);
    }
    /// <summary>
    /// Asks AdMob to show an interstitial and load the next one before the scene change is issued.
    /// LoadLevel("MainMenu") is called both before and after the banner removal and click sound.
    /// </summary>
    public void Back()
    {
      
        admob.Admob.Instance().showInterstitial();
        admob.Admob.Instance().loadInterstitial();
        Application.LoadLevel("MainMenu");

		admob.Admob.Instance().removeNativeBanner("LS");
		admob.Admob.Instance().removeNativeBanner("LS1");
		AudioSource.PlayClipAtPoint(Click, transform.position);
        Application.LoadLevel("MainMenu");


    }

    /// <summary>
    /// Every NextlevelN sets all four page and next-button pairs explicitly, so the result does not
    /// depend on which page was active before. Pages cycle 1, 2, 3, 4, then back to 1.
    /// </summary>
    public void Nextlevel1()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Next1.SetActive(false);
        Next2.SetActive(true);
        Next3.SetActive(false);
        Next4.SetActive(false);

        Pannel1.SetActive(false);
        Pannel2.SetActive(true);
        Pannel3.SetActive(false);
        Pannel4.SetActive(false);

    }

    /// <summary>
    /// Activates page 3 and Next3 only.
    /// </summary>
    public void Nextlevel2()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Next1.SetActive(false);
        Next2.SetActive(false);
        Next3.SetActive(true);
        Next4.SetActive(false);

        Pannel1.SetActive(false);
        Pannel2.SetActive(false);
        Pannel3.SetActive(true);
        Pannel4.SetActive(false);


    }
    /// <summary>
    /// Activates page 4 and Next4 only.
    /// </summary>
    public void Nextlevel3()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Next1.SetActive(false);
        Next2.SetActive(false);
        Next3.SetActive(false);
        Next4.SetActive(true);

        Pannel1.SetActive(false);
        Pannel2.SetActive(false);
        Pannel3.SetActive(false);
        Pannel4.SetActive(true);

    }
    /// <summary>
    /// Wraps around to the first page and Next1.
    /// </summary>
    public void Nextlevel4()
    {
        AudioSource.PlayClipAtPoint(Click, transform.position);
        Next1.SetActive(true);
        Next2.SetActive(false);
        Next3.SetActive(false);
        Next4.SetActive(false);

        Pannel1.SetActive(true);
        Pannel2.SetActive(false);
        Pannel3.SetActive(false);
        Pannel4.SetActive(false);

    }


}
