/*
 * Sets up and runs the gameplay scene. Awake turns on the car saved under "character", and Start
 * sets up ad banners, audio and steering, then turns on the saved "Level" and moves the tagged car
 * to that level's spawn point. The public handlers are UI callbacks. They pause the game by
 * cutting Time.timeScale to near zero and show or hide the menu and quit panels. To leave the
 * scene they load "Loading" with MenuHanlder.IsGamePlayLoad set, which decides whether the game
 * returns to GamePlay or to Menu. Music state lives in the static MenuHanlder.isMusic, so it
 * carries over between scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Heyzap;
using admob;
using EasyRoads3D;
public class GamePlayHandler : MonoBehaviour
{
   	//level selector
	public int LevelSelector;
	/// <summary>
	/// Indexed by the saved level minus one, so Levels[0] holds level 1; the chain in Start handles
	/// levels 1 to 20.
	/// </summary>
	public GameObject[] Levels;

	// car selector
	public GameObject[] Cars;
	/// <summary>
	/// Parallel to Levels: CarPosition[i] is the spawn point for the level at Levels[i].
	/// </summary>
	public Transform[] CarPosition;
	/// <summary>
	/// Assigned in Start from the object tagged "Car", which is whichever car Awake activated.
	/// </summary>
	Transform Car;


	//camera view control
	public GameObject ViewCamera;
	/// <summary>
	/// Mirrors whether ViewCamera is active; OnCameraButtonClick flips both together.
	/// </summary>
	public bool isViewCamera;

    //Menu Hanlder
	[Space]
	[Header("Menu Handler")]
	public static bool isLevel;
	public GameObject MenuPanel;
	public GameObject QuitPanel;

	//camera control
	[Space]
	[Header("Camera control")]
	public Transform CameraControl;
	public bool isCamera;
	public GameObject[] cameraPos;

   //Hand handler
	[Space]
	[Header("Camera control")]
	public bool isChange;
	public Button HandleButton;
	public Sprite[] ButtonImage;

   // Music handler
	[Space]
	[Header("Music Handler")]
	public Button MusicBtn;
	public Sprite[] musicImage;

   /// <summary>
   /// Per-instance flag, so a full-screen ad shows on the first pause only, until the scene is
   /// loaded again.
   /// </summary>
   bool Ads;

	/// <summary>
	/// Runs before Start, so the chosen car is already active when Start looks it up by tag. A
	/// "character" value outside 0–4 activates no car.
	/// </summary>
	private void Awake()
	{
		//Add car
		if (PlayerPrefs.GetInt("character") == 0)
		{
			Cars[0].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("character") == 1)
		{
			Cars[1].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("character") == 2)
		{
			Cars[2].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("character") == 3)
		{
			Cars[3].SetActive(true);
		}
		else if (PlayerPrefs.GetInt("character") == 4)
		{
			Cars[4].SetActive(true);
		}
	}
    private void Start()
    {
		// Clears the "Native2" native banner, which the loading screen shows before this scene
		// loads.
		Admob.Instance().removeNativeBanner("Native2");
        if(PlayerPrefs.GetInt("ADSUNLOCK")==1){
       Admob.Instance().removeBanner("defaultBanner");
        }
		Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "defaultBanner");

		//if music Enable
		if(MenuHanlder.isMusic==true)
		{
			AudioListener.volume = 1;
			MusicBtn.image.sprite = musicImage[0];
		}
		else if(MenuHanlder.isMusic==false)
		{
			AudioListener.volume = 0;
		    MusicBtn.image.sprite = musicImage[1];
		}
     
        // Resets time scale, since a pause or quit panel in an earlier scene may have left it near
        // zero.
        Time.timeScale = 1;
        //hand hanlder
        RCC_Settings.instance.useSteeringWheelForSteering = false;
        RCC_Settings.instance.useAccelerometerForSteering = false;
        
        // Sprite index 0 matches the steering-wheel-off state set just above, which
        // OnChanageHandle treats as isChange false.
        HandleButton.image.sprite = ButtonImage[0];

        //Level Handler
        Car = GameObject.FindWithTag("Car").transform;

        // A "Level" value outside 1–20 matches no branch, so no level is activated and the car
        // stays where the scene placed it.
        LevelSelector = PlayerPrefs.GetInt("Level");

        //if level is one.1
		if (LevelSelector==1)
		{
          // Each branch activates Levels[n-1], copies the position of CarPosition[n-1] and sets a
          // fixed yaw about the Y axis. Level 1, for example, uses index 0 and a 90° yaw.
          Levels[0].SetActive(true);		
		  Car.transform.position = CarPosition[0].transform.position;
		  Car.rotation = Quaternion.Euler( 0, 90, 0 );
		}
		//if level is two.2
		else if (LevelSelector == 2)
		{
		  Levels[1].SetActive(true);
		  Car.transform.position =  CarPosition[1].transform.position;
		  Car.rotation =  Quaternion.Euler( 0, 90, 0 );

        }
		//if level is three.3
		else if (LevelSelector == 3)
		{
          Levels[2].SetActive(true);
		  Car.transform.position =  CarPosition[2].transform.position;
		  Car.rotation =  Quaternion.Euler( 0, 90, 0 );
		}
		//if level is four.4
		else if (LevelSelector == 4)
		{
         Levels[3].SetActive(true);
		 Car.transform.position =  CarPosition[3].transform.position;
		 Car.rotation =  Quaternion.Euler( 0, 90, 0 );
		}
		//if level is five.5
		else if (LevelSelector == 5)
		{
           Levels[4].SetActive(true);
		   Car.transform.position =  CarPosition[4].transform.position;
		   // Level 5 faces the car the opposite way to levels 1–4, with a yaw of -90°.
		   Car.rotation =  Quaternion.Euler( 0, -90, 0 );
		}
		//if level is six.6
		else if (LevelSelector == 6)
		{
			Levels[5].SetActive(true);
            Car.transform.position = CarPosition[5].transform.position;
            Car.rotation = Quaternion.Euler( 0, 90, 0 );
		}
		//if level is seven.7
		else if (LevelSelector == 7)
		{
            Levels[6].SetActive(true);
			Car.transform.position =  CarPosition[6].transform.position;
			Car.rotation =  Quaternion.Euler( 0, 90, 0 );

        }
		//if level is eight.8
		else if (LevelSelector == 8)
		{
          Levels[7].SetActive(true);
		  Car.transform.position =  CarPosition[7].transform.position;
		  Car.rotation =  Quaternion.Euler( 0, 90, 0 );
		}
		//if level is nine.9
		else if (LevelSelector == 9)
		{
           Levels[8].SetActive(true);
		   Car.transform.position =  CarPosition[8].transform.position;
		   Car.rotation =  Quaternion.Euler( 0, 90, 0 );
		}
		//if level is ten.10
		else if (LevelSelector == 10)
		{
			 Levels[9].SetActive(true);
             Car.transform.position = CarPosition[9].transform.position;
             Car.rotation = Quaternion.Euler( 0, 90, 0 );
		}
		//if level is eleven.11
		else if (LevelSelector == 11)
		{
           Levels[10].SetActive(true);
		   Car.transform.position =  CarPosition[10].transform.position;
		   Car.rotation =  Quaternion.Euler( 0, 210, 0 );
		}
		//if level is twelve.12
		else if (LevelSelector == 12)
		{
           Levels[11].SetActive(true);
		   Car.transform.position =  CarPosition[11].transform.position;
		   Car.rotation =  Quaternion.Euler( 0, 0, 0 );
		}
		//if level is thirtheen.13
		else if (LevelSelector == 13)
		{
           Levels[12].SetActive(true);
		   Car.transform.position =  CarPosition[12].transform.position;
		   Car.rotation =  Quaternion.Euler( 0, 0, 0 );
		}
		//if level is fourtheen.14
		else if (LevelSelector == 14)
		{
          Levels[13].SetActive(true);
		  Car.transform.position =  CarPosition[13].transform.position;
		  Car.rotation =  Quaternion.Euler( 0, 30, 0 );
		}
		//if level is fiftheen.15
		else if (LevelSelector == 15)
		{
          Levels[14].SetActive(true);
		  Car.transform.position =  CarPosition[14].transform.position;
		  Car.rotation =  Quaternion.Euler( 0, 0, 0 );
		}
		//if level is sixtheen.16
		else if (LevelSelector == 16)
		{
			Levels[15].SetActive(true);
			Car.transform.position =  CarPosition[15].transform.position;
			Car.rotation =  Quaternion.Euler( 0, 0, 0 );
		}
		//if level is seventheen.17
		else if (LevelSelector == 17)
		{
           Levels[16].SetActive(true);
		   Car.transform.position =  CarPosition[16].transform.position;
		   Car.rotation =  Quaternion.Euler( 0, 160, 0 );
		}
		//if level is eightheen.18
		else if (LevelSelector == 18)
		{
          Levels[17].SetActive(true);
		  Car.transform.position =  CarPosition[17].transform.position;
		  Car.rotation =  Quaternion.Euler( 0, 210, 0 );
		}
		//if level is ninthheen.19
		else if (LevelSelector == 19)
		{
          Levels[18].SetActive(true);
		  Car.transform.position =  CarPosition[18].transform.position;
		  Car.rotation =  Quaternion.Euler( 0, 190, 0 );
		}
		//if level is twentyheen.20
		else if (LevelSelector == 20)
		{
          Levels[19].SetActive(true);
		  Car.transform.position =  CarPosition[19].transform.position;
		  Car.rotation =  Quaternion.Euler( 0, 10, 0 );
		}
	
    }

	public void OnClickQuit()
	{
		QuitPanel.SetActive(true);
        // The tiny time scale stalls physics and animation without setting it to exactly zero;
        // OnCancelQuit sets it back to 1.
        Time.timeScale = 0.0001f;
	}

	public void OnCancelQuit()
	{
		QuitPanel.SetActive(false);
        Time.timeScale = 1;
	}

	public void Quit()
	{
        Application.Quit();
		// Resets the static counter shared with CarScript, as the scene-leaving handlers below
		// also do.
		CarScript.counter = 0;
    }
    //Show MenuScreen
    public void onPauseGame()
    {
        // Ads are shown here only when "ADSUNLOCK" is 0; the menu panel and pause happen either
        // way.
        if(PlayerPrefs.GetInt("ADSUNLOCK")==0){
       Admob.Instance().removeBanner("defaultBanner");
		Admob.Instance().showNativeBannerRelative (new AdSize (280, 250), AdPosition.BOTTOM_LEFT, 0, "ca-app-pub-0000000000000000/0000000000", "Native2");
		if(Ads==false)
		{
		// Unity Ads is tried first. Heyzap is used only when Unity Ads is not ready and Heyzap
		// reports an interstitial available.
		if (Advertisement.IsReady())
			{
			Advertisement.Show();
            }
				else if (HZInterstitialAd.IsAvailable())
				{
					HZInterstitialAd.Fetch();
					HZInterstitialAd.Show();
			}
		Ads = true;
		}
		}
        MenuPanel.SetActive(true);
        // Pauses at an even smaller scale than the quit panel; OnResume restores 1.
        Time.timeScale = 0.00001f;
    }
	//ON Resume
	public void OnResume()
	{
		// Undoes onPauseGame's banner changes: the top banner comes back and the pause-time native
		// banner is removed.
		Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_LEFT, 0, "defaultBanner");
		Admob.Instance().removeNativeBanner("Native2");
        MenuPanel.SetActive(false);
        Time.timeScale = 1;
    }
    //camera view
	public void OnCameraButtonClick()
	{
		if(!isViewCamera)
      {
		   ViewCamera.SetActive(true);
		   isViewCamera = true;
      }
	  else 
      {
      ViewCamera.SetActive(false);
		isViewCamera = false;
      }
	}
	//Go to Next Level
	public void OnClickNextLevel()
	{
		Admob.Instance().removeBanner("defaultBanner");
		// Static, so the flag survives the scene change for code that reads it after loading.
		isLevel=true;
        MenuHanlder.IsGamePlayLoad = false;
        // IsGamePlayLoad was set false above, so the loading screen goes on to Menu, not GamePlay.
        SceneManager.LoadScene("Loading");
        Time.timeScale = 1;
		CarScript.counter = 0;
    }
	//ON Restart
	public void onRestart()
    {
		Admob.Instance().removeBanner("defaultBanner");
        // True makes the loading screen load GamePlay again, which replays the level saved in
        // PlayerPrefs.
        MenuHanlder.IsGamePlayLoad = true;
        SceneManager.LoadScene("Loading");
        Time.timeScale = 1;
		CarScript.counter = 0;
	}
    //ON Home

	public void onHome()
	{
		Admob.Instance().removeBanner("defaultBanner");
        MenuHanlder.IsGamePlayLoad = false;
        SceneManager.LoadScene("Loading");
		isLevel=false;
		 Time.timeScale = 1;
		CarScript.counter = 0;
    }

	/// <summary>
	/// Switches between two modes: steering wheel on, and steering wheel off. The accelerometer
	/// stays off in both. isChange records which mode is current, and the button sprite follows it.
	/// </summary>
	public void OnChanageHandle()
	{
		if (isChange)
		{	
         RCC_Settings.instance.useSteeringWheelForSteering = false;
         RCC_Settings.instance.useAccelerometerForSteering = false;
	   	 isChange=false;
		 HandleButton.image.sprite = ButtonImage[0];   
		}
		else
		{	
         RCC_Settings.instance.useSteeringWheelForSteering = true;
         RCC_Settings.instance.useAccelerometerForSteering = false;
		 isChange=true;
		 HandleButton.image.sprite = ButtonImage[1];   
		}
	}
	

	public void OnMusicPress()
	{
	// Flips the shared static flag and the listener volume together, keeping the button sprite in
	// step with Start's choice of sprite for each state.
	if (MenuHanlder.isMusic==true)
		{
			AudioListener.volume = 0;
			MusicBtn.image.sprite = musicImage[1];
			MenuHanlder.isMusic=false;
		}
			
	else if(MenuHanlder.isMusic==false)
		{
			AudioListener.volume = 1;
	         MusicBtn.image.sprite = musicImage[0];
			MenuHanlder.isMusic=true;
		}	
		
	}

}
