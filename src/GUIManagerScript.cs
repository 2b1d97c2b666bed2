/*
 * Draws the in-race HUD, the pause menu and the end-of-run screen with immediate-mode GUI, and
 * tracks the current stage goal. Update scales the font sizes and toggles pause on Escape, and
 * OnGUI then reads the static counters on powerUpsTrigger and the flags on gamemanager to decide
 * which of the three layers to draw. The first time the goal is met, OnGUI writes progress to
 * PlayerPrefs: a per-stage completion key, then either the next stage or, after the last stage, a
 * new experience level with a diamond reward and an achievement report. Start, the pause paths and
 * the end screen show and hide ads. Quitting or backgrounding the app schedules a local
 * notification.
 */
using UnityEngine;

public class GUIManagerScript : MonoBehaviour {

	public GUIStyle style; 
	public GUIStyle scoreStyle; 
	public GUIStyle coinStyle; 
	public GUIStyle distanceStyle; 

	/// <summary>
	/// Base goal sizes, one for each stage type. The target shown and checked in OnGUI is the base
	/// times ExperirnceLevel plus one, so coins = 50 at level 2 gives a target of 150.
	/// </summary>
	public int bigCoins;
	public int coins;
	public int destroyVehicleTurbo;
	public int CoverDistance;
	public int destroyVehicleTrcuk;
	public int CollectNOS;
	public int destroyPoliceTruck;
	public int collectTruck;
	public int destroyPoliceTurbo;
	public int destroyVehiclesShield;

	public Texture turboOn;
	public Texture turboOff;

	public Texture backGround;
	public Texture pauseBackground;

	public Texture distanceBackTexture;
	public Texture goalBackTexture;

	public GUIStyle homeBtn;
	public GUIStyle restartBtn;
	public GUIStyle resumeBtn;

	public Sprite coinTexture;
 
	/// <summary>
	/// Static so other scripts can switch on the end-of-run screen; once true, OnGUI draws that
	/// screen on every call.
	/// </summary>
	public static bool showUI = false;
	public GUIStyle pauseBtnTex;

	/// <summary>
	/// Set once the running counter reaches the scaled target and never cleared in this component,
	/// so the goal stays met until the scene is reloaded.
	/// </summary>
	bool goalAchived = false;
 
	/// <summary>
	/// Keeps the PlayerPrefs progress writes to one pass. OnGUI runs several times per frame and
	/// keeps seeing goalAchived as true.
	/// </summary>
	bool onetime = true;

	/// <summary>
	/// True until the end-screen ads have been requested once, so they are not requested again on
	/// every OnGUI call.
	/// </summary>
	bool gameends = true;

	/// <summary>
	/// Android API level read in Start. Banner show and hide calls throughout are skipped when it
	/// equals 19 or 22.
	/// </summary>
	int sdkVersion;

	// Use this for initialization
	void Start ()
	{
		// Sets up the ad binding and starts caching ads, so that IsReadyToShowAd can succeed by
		// the time the end screen appears.
		AdBuddizBinding.SetLogLevel(AdBuddizBinding.ABLogLevel.Info);
		
		AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_ANDROID_PUBLISHER_KEY");

		AdBuddizBinding.CacheAds();

		// Reads the static android.os.Build.VERSION.SDK_INT through the Java bridge. The using
		// block disposes the Java class reference afterwards.
		using (AndroidJavaClass versionClass = new AndroidJavaClass("android.os.Build$VERSION"))
		{
			sdkVersion = versionClass.GetStatic<int>("SDK_INT");
		}

		// Starts the race with the banner hidden. The pause and end-screen paths show it again
		// under the same SDK check.
		if (sdkVersion != 19 && sdkVersion != 22) {
			AdsManager.HideBanner ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Font sizes follow the screen height, so at 1080 pixels the goal text is 37 px and the
		// coin and distance text 40 px. The end screen overrides the last two later in the same
		// frame, after Update.
		style.fontSize = (int)(Screen.height * 0.035f); 
		scoreStyle.fontSize = (int)(Screen.height * 0.035f); 
		coinStyle.fontSize = (int)(Screen.height * 0.0375f); 
		distanceStyle.fontSize = (int)(Screen.height * 0.0375f); 


		// Escape toggles pause, but not once the game has failed. With timeScale at 0, Update and
		// OnGUI still run, so the resume paths stay reachable.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if(!gamemanager.gamefailed)
			{
				// Pausing freezes scaled time and flags the pause, which makes OnGUI drop the HUD
				// and draw the pause menu. It then shows the banner and an interstitial.
				if(!gamemanager.gamepaused)
				{
					Time.timeScale = 0;
					gamemanager.gamepaused = true;
					
					if (sdkVersion != 19 && sdkVersion != 22)
					{
						AdsManager.ShowBanner();
					}
					
					AdsManager.ShowHeyzapInterstitial();
				}
				else
				{
					// Resuming restores normal time and hides the banner again, the same as the
					// resume button in OnGUI.
					Time.timeScale = 1;
					gamemanager.gamepaused = false;
					
					if (sdkVersion != 19 && sdkVersion != 22)
					{
						AdsManager.HideBanner();
					}
				}
			}
		}
	}

	void OnGUI(){

		// The HUD and the goal check only run while a race is live: not failed, not finished and
		// not paused.
		if(!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused)
		{
			string goal = string.Empty;
			string goalCounter = string.Empty;
			// Each case picks the goal text and a "current / target" string from one counter on
			// powerUpsTrigger, and marks the goal met once that counter reaches the scaled target.
			// Stage types with no case leave both strings empty and never mark the goal met.
			switch(gamemanager.stageLevel)
			{
			case gamemanager.enStageLevel.bigCoins :
				goal = "Collect Big Coins";
				goalCounter = "" + powerUpsTrigger.bigCoinsInc + " / " + bigCoins * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1);
				if(powerUpsTrigger.bigCoinsInc >= bigCoins * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1))
				{
					goalAchived = true;
				}
				
				break;
			case gamemanager.enStageLevel.coins :
				goal = "Collect Coins";
				goalCounter = "" + powerUpsTrigger.coinsInc + " / " + coins * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1);
				if(powerUpsTrigger.coinsInc >= coins * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1))
				{
					goalAchived = true;
				}
				break;
			case gamemanager.enStageLevel.destroyVehiclesTurbo :
				goal = "Hit Traffic Using Turbo";
				goalCounter = "" + powerUpsTrigger.turboInc + " /  " + destroyVehicleTurbo * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1);
				if(powerUpsTrigger.turboInc >= destroyVehicleTurbo  * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1))
				{
					goalAchived = true;
				}
				break;
			case gamemanager.enStageLevel.coverDistance :
				goal = "Cover Distance";
				goalCounter = "" + powerUpsTrigger.distanceCovered  + " / " + CoverDistance * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1);
				if(powerUpsTrigger.distanceCovered >= CoverDistance  * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1))
				{
					goalAchived = true;
				}
				break;
			case gamemanager.enStageLevel.destroyVehiclesTruck :
				goal = "Hit Traffic Using Big Foot";
				goalCounter = "" + powerUpsTrigger.truckHitCars  + " / " + destroyVehicleTrcuk * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1);
				if(powerUpsTrigger.truckHitCars >= destroyVehicleTrcuk * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1))
				{
					goalAchived = true;
				}
				break;
			case gamemanager.enStageLevel.collectNos :
				goal = "Collect Turbo Packs";
				goalCounter = "" + powerUpsTrigger.turboCounter  + " / " + CollectNOS * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1);
				if(powerUpsTrigger.turboCounter >= CollectNOS * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1))
				{
					goalAchived = true;
				}
				break;
			case gamemanager.enStageLevel.destroyPoliceTruck :
				goal = "Hit Police Cars Using Big Foot";
				goalCounter = "" + powerUpsTrigger.truchHitPolice  + " / " + destroyPoliceTruck * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1);
				if(powerUpsTrigger.truchHitPolice >= destroyPoliceTruck * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1))
				{
					goalAchived = true;
				}
				break;
			case gamemanager.enStageLevel.collectTruck :
				goal = "Collect Big Foot";
				goalCounter = "" + powerUpsTrigger.truckCounter   + " / " + collectTruck * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1);
				if(powerUpsTrigger.truckCounter >= collectTruck * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1))
				{
					goalAchived = true;
				}
				break;
			case gamemanager.enStageLevel.destroyPoliceTurbo :
				goal = "Hit Police Cars Using Trubo/Shield";
				goalCounter = "" + powerUpsTrigger.policeCar  + "/" + destroyPoliceTurbo * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1);
				if(powerUpsTrigger.policeCar >= destroyPoliceTurbo * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1))
				{
					goalAchived = true;
				}
				break;
			case gamemanager.enStageLevel.destroyVehiclesShield :
				goal = "Hit Traffic using Shield";
				goalCounter = "" + powerUpsTrigger.shieldInc  + " / " + destroyVehiclesShield * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1);
				if(powerUpsTrigger.shieldInc >= destroyVehiclesShield * (PlayerPrefs.GetInt ("ExperirnceLevel") + 1))
				{
					goalAchived = true;
				}
				break;
				
			default:
				break;
			}

			// The pause button pauses the same way as Escape and also mutes the camera's
			// AudioSource. GUI.Button returns true only on the event where the click completes.
			if(GUI.Button(new Rect(Screen.width * 0.45f,Screen.width * 0.0f ,Screen.width * 0.1f ,Screen.width * 0.1f), string.Empty, pauseBtnTex))
			{
				Time.timeScale = 0;
				gamemanager.gamepaused = true;
				// Reaches the audio through a PlayerControll component on this same GameObject and
				// through its camera field.
				transform.GetComponent<PlayerControll>().camera.GetComponent<AudioSource>().volume = 0f;
				if (sdkVersion != 19 && sdkVersion != 22) {
					AdsManager.ShowBanner ();
				}

				AdsManager.ShowHeyzapInterstitial ();
			}

			// The band behind the goal text. Its vertical position scales with the screen width,
			// as the goal text positions do.
			GUI.DrawTexture(new Rect(0 ,Screen.width * 0.115f,Screen.width ,Screen.height * 0.1f),goalBackTexture);

			// Shows the goal and its counter until the target is met, and then a single "Goal
			// Accomplished" line in their place.
			if(!goalAchived)
			{
			GUI.TextField(new Rect(Screen.width * 0.25f ,Screen.width * 0.08f,Screen.width * 0.5f ,Screen.height * 0.1f), goal, style);
			
			GUI.TextField(new Rect(Screen.width * 0.25f ,Screen.width * 0.14f,Screen.width * 0.5f ,Screen.height * 0.1f), goalCounter, scoreStyle);
			}
			else
			{
				GUI.TextField(new Rect(Screen.width * 0.25f ,Screen.width * 0.1f,Screen.width * 0.5f ,Screen.height * 0.1f), "Goal Accomplished", style);
				if(onetime)
				{
						// Marks this stage type as done for the current level under a key made of
						// the level, "stage" and the enum's integer value, so level 2 with stage
						// value 3 writes "2stage3".
						PlayerPrefs.SetInt(string.Empty + PlayerPrefs.GetInt ("ExperirnceLevel") +  "stage" + (int)gamemanager.stageLevel, 1);
						
						// The stage counter runs 0 to 10. A counter at 9 or below goes up by one,
						// and a counter at 10 wraps to 0 and starts the level-up branch, so from 0
						// the eleventh completion raises the level.
						if(PlayerPrefs.GetInt("stage") <= 9)
						{
							PlayerPrefs.SetInt("stage", PlayerPrefs.GetInt("stage") + 1);
						}
						else
						{
						// On a level-up the stage resets, ExperirnceLevel rises by one and
						// TotalDaimonds by two. The level is raised before the switch below reads
						// it.
						PlayerPrefs.SetInt("stage", 0);
						
						PlayerPrefs.SetInt("ExperirnceLevel", PlayerPrefs.GetInt("ExperirnceLevel") + 1);
					PlayerPrefs.SetInt("TotalDaimonds", PlayerPrefs.GetInt("TotalDaimonds") + 2);
						
						// Requests a platform sign-in. Its callback is empty, and the progress
						// report below is issued right away rather than inside it.
						Social.localUser.Authenticate((bool success) =>{
						});
						
						// Reports 100 percent progress on the achievement for the level just
						// reached. Only levels 1 to 23 have a case, so higher levels report
						// nothing.
						switch(PlayerPrefs.GetInt ("ExperirnceLevel"))
						{
						case 1 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_1",100,(bool success) =>{
							});
							break;
						case 2 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_2",100,(bool success) =>{
							});
							break;
						case 3 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_3",100,(bool success) =>{
							});
							break;
						case 4 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_4",100,(bool success) =>{
							});
							break;
						case 5 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_5",100,(bool success) =>{
							});
							break;
						case 6 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_6",100,(bool success) =>{
							});
							break;
						case 7 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_7",100,(bool success) =>{
							});
							break;
						case 8 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_8",100,(bool success) =>{
							});
							break;
						case 9 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_9",100,(bool success) =>{
							});
							break;
						case 10 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_10",100,(bool success) =>{
							});
							break;
						case 11 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_11",100,(bool success) =>{
							});
							break;
						case 12 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_12",100,(bool success) =>{
							});
							break;
						case 13 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_13",100,(bool success) =>{
							});
							break;
						case 14 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_14",100,(bool success) =>{
							});
							break;
						case 15 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_15",100,(bool success) =>{
							});
							break;
						case 16 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_16",100,(bool success) =>{
							});
							break;
						case 17 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_17",100,(bool success) =>{
							});
							break;
						case 18 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_18",100,(bool success) =>{
							});
							break;
						case 19 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_19",100,(bool success) =>{
							});
							break;
						case 20 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_20",100,(bool success) =>{
							});
							break;
						case 21 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_21",100,(bool success) =>{
							});
							break;
						case 22 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_22",100,(bool success) =>{
							});
							break;
						case 23 :
							Social.ReportProgress("ACHIEVEMENT_ID_LEVEL_23",100,(bool success) =>{
							});
							break;
						}
					}
					onetime = false;
				}
			}
			// The coin and distance panels sit in the top corners. Each is 0.375 screen widths
			// wide, with its height at 0.351 of its width.
			GUI.DrawTexture(new Rect(0 ,-Screen.width * 0.01f,Screen.width * 0.375f ,Screen.width * 0.375f * 0.351f),coinTexture.texture);
			GUI.TextField(new Rect(Screen.width * 0.15f ,Screen.width * 0.03f,Screen.width * 0.5f - Screen.width * 0.15f ,Screen.height * 0.05f), "" + powerUpsTrigger.coinsInc, coinStyle);
			GUI.DrawTexture(new Rect(Screen.width * 0.625f ,-Screen.width * 0.01f,Screen.width * 0.375f ,Screen.width * 0.375f * 0.351f),distanceBackTexture);
			GUI.TextField(new Rect(Screen.width * 0.50f ,Screen.width * 0.03f  ,Screen.width * 0.5f - Screen.width * 0.15f ,Screen.height * 0.05f), "" + powerUpsTrigger.distanceCovered + "+", distanceStyle);

			// All turbo slot rectangles below are relative to this group in the right fifth of the
			// screen, not to the whole screen.
			Rect tempRect = new Rect(Screen.width * 0.8f, Screen.height * 0.2f, Screen.width * 0.2f , Screen.width * 0.4f);
			GUI.BeginGroup(tempRect);

			// Three stacked turbo slots fill from the bottom (y 0.66) to the top (y 0.0). A
			// turboCount of 2 lights the bottom two, and 0 shows all three off.
			if(powerUpsTrigger.turboCount >= 1)
			{
				GUI.DrawTexture(new Rect(tempRect.width * 0.1f,tempRect.height * 0.66f,tempRect.height * 0.33f * 0.76f,tempRect.height * 0.35f),turboOn);
			}
			else
			{
				GUI.DrawTexture(new Rect(tempRect.width * 0.1f,tempRect.height * 0.66f,tempRect.height * 0.33f * 0.77f,tempRect.height * 0.35f),turboOff);
			}
			
			if(powerUpsTrigger.turboCount >= 2)
			{
				GUI.DrawTexture(new Rect(tempRect.width * 0.1f,tempRect.height * 0.33f,tempRect.height * 0.33f * 0.77f,tempRect.height * 0.35f),turboOn);
			}
			else
			{
				GUI.DrawTexture(new Rect(tempRect.width * 0.1f,tempRect.height * 0.33f,tempRect.height * 0.33f * 0.76f,tempRect.height * 0.35f),turboOff);
			}
			
			if(powerUpsTrigger.turboCount >= 3)
			{
				GUI.DrawTexture(new Rect(tempRect.width * 0.1f,tempRect.height * 0.00f,tempRect.height * 0.33f * 0.76f,tempRect.height * 0.35f),turboOn);
			}
			else
			{
				GUI.DrawTexture(new Rect(tempRect.width * 0.1f,tempRect.height * 0.00f,tempRect.height * 0.33f * 0.76f,tempRect.height * 0.35f),turboOff);
			}
			
			GUI.EndGroup();
		}

		// This is drawn after the HUD block. While paused, that block is skipped, so only the
		// full-screen background and the three buttons appear.
		if(gamemanager.gamepaused)
		{
			GUI.DrawTexture(new Rect(Screen.width * 0.00f,Screen.height * 0.00f,Screen.width * 1.0f ,Screen.height * 1.0f),pauseBackground);
			if(GUI.Button(new Rect(Screen.width * 0.1f,Screen.height * 0.44f ,Screen.width * 0.25f ,Screen.width * 0.25f), string.Empty, resumeBtn))
			{
				Time.timeScale = 1;
				gamemanager.gamepaused = false;
				if (sdkVersion != 19 && sdkVersion != 22) {
					AdsManager.HideBanner ();
				}
			}
			if(GUI.Button(new Rect(Screen.width * 0.375f,Screen.height * 0.44f ,Screen.width * 0.25f ,Screen.width * 0.25f), string.Empty, homeBtn))
			{
				// Time.timeScale is global and stays as set across scene loads, so it is restored
				// to 1 before leaving a paused scene.
				Time.timeScale = 1;
				Application.LoadLevel(0);
			}
			if(GUI.Button(new Rect(Screen.width * 0.65f,Screen.height * 0.44f ,Screen.width * 0.25f ,Screen.width * 0.25f), string.Empty, restartBtn))
			{
				Time.timeScale = 1;
				// Reloads the current scene by its build index. Instance fields such as
				// goalAchived, onetime and gameends start again from their initial values, while
				// the static showUI keeps its value.
				Application.LoadLevel(Application.loadedLevel);
			}
		}

		// The end screen is drawn on top of whatever the earlier blocks drew on the same call.
		if(showUI)
		{
			// On the first end-screen call only, it shows the cached ad if one is ready, otherwise
			// the interstitial, and then the banner.
			if(gameends)
			{
				if(AdBuddizBinding.IsReadyToShowAd())
				{
					AdBuddizBinding.ShowAd();
				}
				else
				{
					AdsManager.ShowHeyzapInterstitial();
				}

				if (sdkVersion != 19 && sdkVersion != 22)
				{
					AdsManager.ShowBanner();
				}

				gameends = false;
			}

			// These enlarged sizes override what Update set earlier in the frame. The fontStyle
			// change stays on the shared styles afterwards.
			coinStyle.fontSize = (int)(Screen.height * 0.045f); 
			distanceStyle.fontSize = (int)(Screen.height * 0.045f); 
			coinStyle .fontStyle = FontStyle.Normal;
			distanceStyle .fontStyle = FontStyle.Normal;
			GUI.DrawTexture(new Rect(-Screen.width * 0.01f, Screen.height * 0.0f ,Screen.width * 1.01f,Screen.height * 1.0f),backGround);
			GUI.Label(new Rect(Screen.width * 0.025f,Screen.height * 0.35f ,Screen.width *0.5f ,Screen.height * 0.1f), "Coins : ", distanceStyle);
			GUI.Label(new Rect(Screen.width * 0.025f,Screen.height * 0.4f ,Screen.width *0.5f ,Screen.height * 0.1f), "Distance : ", distanceStyle);
			GUI.Label(new Rect(Screen.width * 0.525f,Screen.height * 0.35f ,Screen.width *0.5f ,Screen.height * 0.1f), " " + powerUpsTrigger.coinsInc, coinStyle);
			GUI.Label(new Rect(Screen.width * 0.525f,Screen.height * 0.4f ,Screen.width *0.5f ,Screen.height * 0.1f), " " + powerUpsTrigger.distanceCovered + " m", coinStyle);
			
			if(GUI.Button(new Rect(Screen.width * 0.15f,Screen.height * 0.5f ,Screen.width * 0.25f ,Screen.width * 0.25f), string.Empty, homeBtn))
			{
				Application.LoadLevel(0);
			}
			if(GUI.Button(new Rect(Screen.width * 0.6f,Screen.height * 0.5f ,Screen.width * 0.25f ,Screen.width * 0.25f), string.Empty, restartBtn))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
		}

	}


	/// <summary>
	/// Schedules local notification id 1 with delay argument 7200, using the same title, text and
	/// colour as the pause handler.
	/// </summary>
	void OnApplicationQuit()
	{
		LocalNotification.SendNotification(1, 7200, "Turbo Speed Rush","Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(0xff, 0x44, 0x44, 255), true, true, true, string.Empty, LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);
	}

	
	void OnApplicationPause(bool paused)
	{
		// Only the transition into the background schedules the notification. Returning to the app
		// passes false, and nothing is done then.
		if (paused) 
		{
			LocalNotification.SendNotification(1, 7200, "Turbo Speed Rush","Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(0xff, 0x44, 0x44, 255), true, true, true, string.Empty, LocalNotification.NotificationExecuteMode.ExactAndAllowWhileIdle);
		}
	}
}
