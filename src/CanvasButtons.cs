/*
 * Runs the main menu for choosing a map and a car, buying unlocks with coins or diamonds, and
 * starting the chosen level. Saved progress, currency, sound setting and the chosen scene and car
 * all live in PlayerPrefs, which every method reads and writes directly. The intended flow is play
 * button, then a map button (playSceneN), then PlayCar. Update and OnGUI run each frame: OnGUI
 * draws the immediate-mode overlay for the current layer, and Update keeps the car purchase
 * buttons in step with the car page shown and watches an async level load until it can be
 * activated.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using GooglePlayGames;
using UnityEngine.Advertisements;

public class CanvasButtons : MonoBehaviour {

    /// <summary>
    /// Picks which OnGUI branch draws; CarLayer draws the quit confirmation screen with yes and no
    /// buttons.
    /// </summary>
    private enum mainMenuLayer
    {
        mainLayer,
        SceneLayer,
        CarLayer,
    }

    /// <summary>
    /// Set to mainLayer in Start, moved by the play button, the no button and the Escape key.
    /// </summary>
    mainMenuLayer layer;

    public Transform pannel;
    public Transform scrollViewCars;
    public Transform scrollViewMaps;
    public Transform ShowRoom;
    public Transform ShowRoomCamera;
    public Transform pannelButton;
    public Transform loadingParticle;
    public Transform fireWorkParticle;
    public Transform startDriveBtn;
    public Texture coin;
    public Texture daimond;
    public GUIStyle coinStyle;
    public GUIStyle daimondStyle;
    public GUIStyle XpStyle;
    public GUIStyle playBtn;
    public GUIStyle moreBtn;
    public GUIStyle shareBtn;
    public GUIStyle soundBtn;
    public GUIStyle XPtextStyle;
    public GUIStyle achievementBtn;
    public GUIStyle yes;
    public GUIStyle no;
    public Texture stageEmpty, stageFull;

    public Texture titleTex, quitTex;

    public Texture leftStyle, rightStyle;

    /// <summary>
    /// Holds the pending level load; Start gives it an empty operation, and PlayCar replaces it
    /// before setting loading, so Update reads progress only from a real load.
    /// </summary>
    static AsyncOperation loadingValue;
    /// <summary>
    /// Count, from 0 to 10, of stage flags set for the current experience level; it drives the
    /// width of the bar drawn in OnGUI.
    /// </summary>
    int xpstage;
    int xp;
    /// <summary>
    /// True once PlayCar has started a load; from then on Update moves the loading particle and
    /// watches for completion.
    /// </summary>
    bool loading;

    /// <summary>
    /// Android SDK_INT, read once in Start; values 19 and 22 switch every interstitial call to
    /// ShowHeyzapInterstitial and skip the banner.
    /// </summary>
    int sdkVersion;
    bool check;

    void Start()
    {
        loadingValue = new AsyncOperation();
        loadingParticle.gameObject.SetActive(false);
        fireWorkParticle.gameObject.SetActive(false);
       
        // PlayerPrefs.GetInt returns 0 for a missing key, so this runs on the first launch only
        // and grants 40 diamonds, exactly the price of UnclockCar2Daimond.
        if (PlayerPrefs.GetInt("FirstTime") == 0)
        {
            PlayerPrefs.SetInt("TotalDaimonds", 40);
            PlayerPrefs.SetInt("FirstTime", 1);
        }

        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.Activate();
        loading = false;
        xpstage = 0;
        xp = PlayerPrefs.GetInt("ExperirnceLevel");
        // Counts keys built from the level and index, e.g. xp 3 checks "3stage0" through "3stage9"
        // and adds one for each stored as 1.
        for (int i=0;i<10;i++)
            if(PlayerPrefs.GetInt(xp+"stage"+i) == 1)
                xpstage++;
        layer = mainMenuLayer.mainLayer;
        scrollViewMaps.active = false;
        scrollViewCars.active = false;
        ShowRoom.active = false;
        ShowRoomCamera.active = false;
        pannelButton.active = false;
        // Font sizes follow screen width so the text scales with the device, e.g. a
        // 1080-pixel-wide screen gives 54.
        coinStyle.fontSize = (int)(Screen.width * 0.05f);
        daimondStyle.fontSize = (int)(Screen.width * 0.05f);
        XpStyle.fontSize = (int)(Screen.width * 0.05f);
        XPtextStyle.fontSize = (int)(Screen.width * 0.05f);
        // Shows the saved sound state on the button; 0 means sound is on, any other value means
        // off.
        if (PlayerPrefs.GetInt("soundOff") == 0)
            soundBtn.normal.background = Resources.Load("Sound_on") as Texture2D;
        else
            soundBtn.normal.background = Resources.Load("Sound_off") as Texture2D;

       
        pannel.GetComponent<Image>().sprite = Resources.Load<Sprite>("BG");
        // The coroutine polls until the ad is ready, so it needs Initialize to run first.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
        StartCoroutine(ShowAdWhenReady());

        // Goes through the Java Build.VERSION class; disposing it frees the Java reference once
        // the value is read.
        using (AndroidJavaClass clsVersion = new AndroidJavaClass("android.os.Build$VERSION"))
        {
            sdkVersion = clsVersion.GetStatic<int>("SDK_INT");
        }
    }

    /// <summary>
    /// Each frame: handles Escape, updates the purchase buttons for the visible car page, and
    /// drives the loading display.
    /// </summary>
    void Update()
    {
        // Escape toggles between the main layer and the quit screen; on the scene layer it does
        // nothing.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (layer == mainMenuLayer.mainLayer)
                layer = mainMenuLayer.CarLayer;
            else 
                if (layer == mainMenuLayer.CarLayer)
                    layer = mainMenuLayer.mainLayer;
        }

        // Child 0 of pannelButton is never touched; children 1 to 4 are purchase buttons that
        // match car pages 1 to 4.
        if (pannelButton.active)
        {
            // For page n from 1 to 4, only child n may show, and only while "Car"+n is still 0, so
            // a button hides itself the frame after its car is bought.
            switch (scrollViewCars.GetComponent<ScrollSnap>().CurrentPage())
            {
                // Page 0 is the car that needs no purchase, so every purchase button is hidden.
                case 0:
                    for (int i = 1; i < pannelButton.childCount; i++)
                    {
                        pannelButton.GetChild(i).active = false;
                    }
                    break;

                case 1:
                    for (int i = 1; i < pannelButton.childCount; i++)
                    {
                        if (i == 1)
                        {
                            if (PlayerPrefs.GetInt("Car" + i) == 0)
                                pannelButton.GetChild(i).active = true;
                            else
                                pannelButton.GetChild(i).active = false;
                        }
                        else
                            pannelButton.GetChild(i).active = false;
                    }
                    break;

                case 2:
                    for (int i = 1; i < pannelButton.childCount; i++)
                    {
                        if (i == 2)
                        {
                            if (PlayerPrefs.GetInt("Car" + i) == 0)
                                pannelButton.GetChild(i).active = true;
                            else
                                pannelButton.GetChild(i).active = false;
                        }
                        else
                            pannelButton.GetChild(i).active = false;
                    }
                    break;
                case 3:
                    for (int i = 1; i < pannelButton.childCount; i++)
                    {
                        if (i == 3)
                        {
                            if (PlayerPrefs.GetInt("Car" + i) == 0)
                                pannelButton.GetChild(i).active = true;
                            else
                                pannelButton.GetChild(i).active = false;
                        }
                        else
                            pannelButton.GetChild(i).active = false;
                    }
                    break;

                case 4:
                    for (int i = 1; i < pannelButton.childCount; i++)
                    {
                        if (i == 4)
                        {
                            if (PlayerPrefs.GetInt("Car" + i) == 0)
                                pannelButton.GetChild(i).active = true;
                            else
                                pannelButton.GetChild(i).active = false;
                        }
                        else
                            pannelButton.GetChild(i).active = false;
                    }
                    break;

                // Other page numbers leave the buttons as they were last set.
                default:
                    break;
            }
        }
        // With allowSceneActivation false, Unity holds progress at 0.9 until activation is
        // allowed.
        if (loading)
        {
            // Raises the particle with progress, e.g. 0.45 puts it at y 1.8 and 0.9 at y 3.6.
            loadingParticle.position = new Vector3(0, (loadingValue.progress) * 4, 0);
            // Once loading reaches 0.9 the firework shows and LoadLevel lets the scene switch
            // after half a second.
            if (loadingValue.progress >= 0.9f)
            {
                fireWorkParticle.gameObject.SetActive(true);
                StartCoroutine(LoadLevel());
            }
        }
    }

    /// <summary>
    /// Stores 1 as the build index that PlayCar will load, then swaps the map view for the car
    /// showroom and its background.
    /// </summary>
    public void playScene1()
    {
        PlayerPrefs.SetInt("SelectedScene", 1);
        scrollViewMaps.active = false;
        scrollViewCars.active = true;
        ShowRoom.active = true;
        ShowRoomCamera.active = true;
        pannelButton.active = true;
        pannel.GetComponent<Image>().sprite = Resources.Load<Sprite>("Garage_BG");
        audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));

        // Any SDK level other than 19 or 22 gets ShowAdmobInterstitial; those two get
        // ShowHeyzapInterstitial.
        if (sdkVersion != 19 && sdkVersion != 22)
            AdsManager.ShowAdmobInterstitial();
        else
            AdsManager.ShowHeyzapInterstitial();
    }

    /// <summary>
    /// Same as playScene1 with build index 2.
    /// </summary>
    public void playScene2()
    {
        PlayerPrefs.SetInt("SelectedScene", 2);
        scrollViewMaps.active = false;
        scrollViewCars.active = true;
        ShowRoom.active = true;
        ShowRoomCamera.active = true;
        pannelButton.active = true;
        pannel.GetComponent<Image>().sprite = Resources.Load<Sprite>("Garage_BG");
        audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
        if (sdkVersion != 19 && sdkVersion != 22)
            AdsManager.ShowAdmobInterstitial();
        else
            AdsManager.ShowHeyzapInterstitial();
    }

    /// <summary>
    /// Same as playScene1 with build index 3.
    /// </summary>
    public void playScene3()
    {
        PlayerPrefs.SetInt("SelectedScene", 3);
        scrollViewMaps.active = false;
        scrollViewCars.active = true;
        ShowRoom.active = true;
        ShowRoomCamera.active = true;
        pannelButton.active = true;
        pannel.GetComponent<Image>().sprite = Resources.Load<Sprite>("Garage_BG");
        audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
        if (sdkVersion != 19 && sdkVersion != 22)
            AdsManager.ShowAdmobInterstitial();
        else
            AdsManager.ShowHeyzapInterstitial();
    }

    /// <summary>
    /// Same as playScene1 with build index 4.
    /// </summary>
    public void playScene4()
    {
        PlayerPrefs.SetInt("SelectedScene", 4);
        scrollViewMaps.active = false;
        scrollViewCars.active = true;
        ShowRoom.active = true;
        ShowRoomCamera.active = true;
        pannelButton.active = true;
        pannel.GetComponent<Image>().sprite = Resources.Load<Sprite>("Garage_BG");
        audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
        if (sdkVersion != 19 && sdkVersion != 22)
            AdsManager.ShowAdmobInterstitial();
        else
            AdsManager.ShowHeyzapInterstitial();
    }

    /// <summary>
    /// Starts loading the scene saved by playSceneN with the car on the current page, if that car
    /// is owned; a click on a locked car plays the sound and does nothing else.
    /// </summary>
    public void PlayCar()
    {
        audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
        switch (scrollViewCars.GetComponent<ScrollSnap>().CurrentPage())
        {
            // Page 0 needs no ownership check; EnableCar 0 is stored for the loaded level.
            case 0:
                PlayerPrefs.SetInt("EnableCar", 0);
                loading = true;
                loadingParticle.gameObject.SetActive(true);
                startDriveBtn.active = false;
                // SelectedScene is read as a build index; if no map button was pressed it is still
                // 0.
                loadingValue = Application.LoadLevelAsync(PlayerPrefs.GetInt("SelectedScene"));
                // Holds activation so Update can show the loading particle and firework before the
                // switch.
                loadingValue.allowSceneActivation = false;
              break;

            // Pages 1 to 4 require "Car"+n to be 1, set by the UnclockCar methods.
            case 1:
                if (PlayerPrefs.GetInt("Car1") == 1)
                {
                    PlayerPrefs.SetInt("EnableCar", 1);
                    loading = true;
                    loadingParticle.gameObject.SetActive(true);
                    startDriveBtn.active = false;
                    loadingValue = Application.LoadLevelAsync(PlayerPrefs.GetInt("SelectedScene"));
                    loadingValue.allowSceneActivation = false;
                }
                break;

            case 2:
                if (PlayerPrefs.GetInt("Car2") == 1)
                {
                    PlayerPrefs.SetInt("EnableCar", 2);
                    loading = true;
                    loadingParticle.gameObject.SetActive(true);
                    startDriveBtn.active = false;
                    loadingValue = Application.LoadLevelAsync(PlayerPrefs.GetInt("SelectedScene"));
                    loadingValue.allowSceneActivation = false;
                }
                break;

            case 3:
                if (PlayerPrefs.GetInt("Car3") == 1)
                {
                    PlayerPrefs.SetInt("EnableCar", 3);
                    loading = true;
                    loadingParticle.gameObject.SetActive(true);
                    startDriveBtn.active = false;
                    loadingValue = Application.LoadLevelAsync(PlayerPrefs.GetInt("SelectedScene"));
                    loadingValue.allowSceneActivation = false;
                }
                break;

            case 4:
                if (PlayerPrefs.GetInt("Car4") == 1)
                {
                    PlayerPrefs.SetInt("EnableCar", 4);
                    loading = true;
                    loadingParticle.gameObject.SetActive(true);
                    startDriveBtn.active = false;
                    loadingValue = Application.LoadLevelAsync(PlayerPrefs.GetInt("SelectedScene"));
                    loadingValue.allowSceneActivation = false;
                }
                break;

            default:
                break;
        }


       
    }

    /// <summary>
    /// Each map unlock needs both enough coins and a minimum experience level, e.g. map 2 needs
    /// 50000 coins and level 7, map 3 needs 100000 and 15, map 4 needs 150000 and 23.
    /// </summary>
    public void Unlock2()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= 50000 && PlayerPrefs.GetInt("ExperirnceLevel") >= 7)
        {
            audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 50000);
            PlayerPrefs.SetInt("UnlockScene2", 1);
            // Tells CanvasScript on the panel to redraw so the unlocked map shows at once.
            pannel.GetComponent<CanvasScript>().updateCanvas();
        }
    }

    public void Unlock3()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= 100000 && PlayerPrefs.GetInt("ExperirnceLevel") >= 15)
        {
            audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 100000);
            PlayerPrefs.SetInt("UnlockScene3", 1);
            pannel.GetComponent<CanvasScript>().updateCanvas();
        }
    }
    public void Unlock4()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= 150000 && PlayerPrefs.GetInt("ExperirnceLevel") >= 23)
        {
            audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 150000);
            PlayerPrefs.SetInt("UnlockScene4", 1);
            pannel.GetComponent<CanvasScript>().updateCanvas();
        }
    }

    /// <summary>
    /// Car unlocks set "Car"+n to 1 and redraw nothing themselves; Update hides the purchase button
    /// on the next frame.
    /// </summary>
    public void UnclockCar1Coins()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= 10000)
        {
            audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 10000);
            PlayerPrefs.SetInt("Car1", 1);
        }
    }

    /// <summary>
    /// Car 2 can be bought with 15000 coins at level 10 or more, or with 40 diamonds below.
    /// </summary>
    public void UnclockCar2Coins()
    {
        if (PlayerPrefs.GetInt("TotalCoins") >= 15000 && PlayerPrefs.GetInt("ExperirnceLevel") >= 10)
        {
            audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 15000);
            PlayerPrefs.SetInt("Car2", 1);
        }
    }

    /// <summary>
    /// Diamond purchases have no level requirement, e.g. car 2 costs 40, car 3 costs 90 and car 4
    /// costs 180.
    /// </summary>
    public void UnclockCar2Daimond()
    {
        if (PlayerPrefs.GetInt("TotalDaimonds") >= 40)
        {
            audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
            PlayerPrefs.SetInt("TotalDaimonds", PlayerPrefs.GetInt("TotalDaimonds") - 40);
            PlayerPrefs.SetInt("Car2", 1);
        }
    }

    public void UnclockCar3Daimond()
    {
        if (PlayerPrefs.GetInt("TotalDaimonds") >= 90)
        {
            audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
            PlayerPrefs.SetInt("TotalDaimonds", PlayerPrefs.GetInt("TotalDaimonds") - 90);
            PlayerPrefs.SetInt("Car3", 1);
        }
    }

    public void UnclockCar4Daimond()
    {
        if (PlayerPrefs.GetInt("TotalDaimonds") >= 180)
        {
            audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
            PlayerPrefs.SetInt("TotalDaimonds", PlayerPrefs.GetInt("TotalDaimonds") - 180);
            PlayerPrefs.SetInt("Car4", 1);
        }
    }

   

    /// <summary>
    /// Immediate-mode GUI called several times per frame; button presses are reported by the
    /// GUI.Button call that matches the click event.
    /// </summary>
    void OnGUI()
    {
        switch (layer)
        {
            // Main layer: title, play, more, share, sound and achievement buttons, plus the
            // experience badge.
            case mainMenuLayer.mainLayer:


                GUI.DrawTexture(new Rect(Screen.width * 0.0f, Screen.width * 0.6f * 0.327f + Screen.width * 0.015f, Screen.width * 0.9f, Screen.width * 0.9f * 0.31f), titleTex);
                // Play moves to the scene layer and shows the map scroll view; map choice then
                // happens through the playSceneN buttons.
                if(GUI.Button(new Rect(Screen.width * 0.31f, Screen.height * 0.325f, Screen.width * 0.38f, Screen.width * 0.38f), "", playBtn))
                {
                    audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
                    layer = mainMenuLayer.SceneLayer;
                    scrollViewMaps.active = true;
                }
                if (GUI.Button(new Rect(Screen.width * 0.225f, Screen.height * 0.325f + Screen.width * 0.4f, Screen.width * 0.25f, Screen.width * 0.25f), "", moreBtn))
                {
                    audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=Studio+Example");
                }
                if (GUI.Button(new Rect(Screen.width * 0.525f, Screen.height * 0.325f + Screen.width * 0.4f, Screen.width * 0.25f, Screen.width * 0.25f), "", shareBtn))
                {
                    audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
                    SocialNetworks.ShareURL("Turbo Speed Rush", "https://play.google.com/store/apps/details?id=com.studioexample.dirt.car.rally");

                }
                // The sound button flips the saved soundOff flag and its icon.
                if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.width * 0.05f, Screen.width * 0.15f, Screen.width * 0.15f),"" , soundBtn))
                {
                    // The click sound plays only when turning sound back on, not when turning it
                    // off.
                    if (PlayerPrefs.GetInt("soundOff") == 0)
                    {
                        soundBtn.normal.background = Resources.Load("Sound_off") as Texture2D;
                        PlayerPrefs.SetInt("soundOff", 1);
                    }
                    else
                    {
                        audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
                        soundBtn.normal.background = Resources.Load("Sound_on") as Texture2D;
                        PlayerPrefs.SetInt("soundOff", 0);
                    }
                }

                // Authentication starts with an empty callback and the achievements UI is
                // requested straight away, without waiting for the result.
                if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.width * 0.0f, Screen.width * 0.15f, Screen.width * 0.15f), "", achievementBtn))
                {
                    audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/menu button click"));
                    Social.localUser.Authenticate((bool success) => { });
                    Social.ShowAchievementsUI();

                }


                GUI.DrawTexture(new Rect(Screen.width * 0.225f, Screen.width * 0.015f, Screen.width * 0.5f, Screen.width * 0.5f * 0.327f), XpStyle.normal.background);
                GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.width * 0.0925f, Screen.width * 0.25f, Screen.width * 0.25f * 0.11f), stageEmpty);
                // The fill width grows with xpstage, e.g. on a 1000-pixel screen 4 stages give 230
                // * 4 / 10 = 92 pixels.
                GUI.DrawTexture(new Rect(Screen.width * 0.26f, Screen.width * 0.095f, Screen.width * 0.23f * xpstage / 10f, Screen.width * 0.2f * 0.11f), stageFull);
                GUI.Label(new Rect(Screen.width * 0.585f, Screen.width * 0.07f, Screen.width * 0.1f, Screen.width * 0.1f * 0.86f), "" + xp, XPtextStyle);
                break;

            // Scene layer shows the coin and diamond totals, read again from PlayerPrefs on every
            // draw.
            case mainMenuLayer.SceneLayer:
                GUI.DrawTexture(new Rect(Screen.width * 0, Screen.width * 0.0f, Screen.width * 0.4f, Screen.width * 0.4f * 0.35f), coin);
                GUI.Label(new Rect(Screen.width * 0.175f, Screen.width * 0.03f, Screen.width * 0.5f, Screen.width * 0.1f * 0.86f), "" + PlayerPrefs.GetInt("TotalCoins"), coinStyle);

                GUI.DrawTexture(new Rect(Screen.width * 0.6f, 0, Screen.width * 0.4f, Screen.width * 0.4f * 0.35f), daimond);
                GUI.Label(new Rect(Screen.width * 0.8025f, Screen.width * 0.03f, Screen.width * 0.365f, Screen.width * 0.1f), "" + PlayerPrefs.GetInt("TotalDaimonds"), daimondStyle);
                break;

            // Yes quits the app; no goes back to the main layer.
            case mainMenuLayer.CarLayer:
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), quitTex);
                if(GUI.Button(new Rect(Screen.width*0.15f, Screen.height*0.4f, Screen.width*0.25f, Screen.width*0.25f), "", yes))
                {
                    Application.Quit();
                }
                if(GUI.Button(new Rect(Screen.width * 0.6f, Screen.height * 0.4f, Screen.width * 0.25f, Screen.width * 0.25f), "", no))
                {
                    layer = mainMenuLayer.mainLayer;
                }
                break;

        }


        // Arrows hint at more pages: the right arrow shows below page 4 and the left above page 0,
        // matching car pages 0 to 4.
        if (scrollViewCars.active)
        {
            if (scrollViewCars.GetComponent<ScrollSnap>().CurrentPage() < 4)
                GUI.DrawTexture(new Rect(Screen.width * 0.9f, Screen.height * 0.5f, Screen.width * 0.1f, Screen.width * 0.1f * 2.2f), rightStyle);
            if (scrollViewCars.GetComponent<ScrollSnap>().CurrentPage() > 0)
                GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0.5f, Screen.width * 0.1f, Screen.width * 0.1f * 2.2f), leftStyle);
        }

        // Map arrows use the same rule with pages 0 to 3, one per playSceneN button.
        if(scrollViewMaps.active)
        {
            if (scrollViewMaps.GetComponent<ScrollSnap>().CurrentPage() < 3)
                GUI.DrawTexture(new Rect(Screen.width * 0.9f, Screen.height * 0.42f, Screen.width * 0.1f, Screen.width * 0.1f * 2.2f), rightStyle);
            if (scrollViewMaps.GetComponent<ScrollSnap>().CurrentPage() > 0)
                GUI.DrawTexture(new Rect(Screen.width * 0f, Screen.height * 0.42f, Screen.width * 0.1f, Screen.width * 0.1f * 2.2f), leftStyle);
        }
    }

    /// <summary>
    /// Schedules the same local notification on quit as on pause.
    /// </summary>
    void OnApplicationQuit()
    {
        LocalNotification.SendNotification(1, 7200, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(0xff, 0x44, 0x44, 255));
    }

     /// <summary>
     /// Only the move into pause schedules it; resuming does nothing here.
     /// </summary>
     void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            
            LocalNotification.SendNotification(1, 7200, "Turbo Speed Rush", "Turbo Speed Rush waiting for ur responce. Challenge your freinds", new Color32(0xff, 0x44, 0x44, 255));
        }
    }

    /// <summary>
    /// Started from Update once progress reaches 0.9; after half a second it lets the held scene
    /// activate.
    /// </summary>
    IEnumerator LoadLevel()
    {
        yield return new WaitForSeconds(0.5f);
        loadingValue.allowSceneActivation = true;
        // Stops every coroutine on this component, the ad coroutine from Start included.
        StopAllCoroutines();
    }

    /// <summary>
    /// Started once from Start; it waits frame by frame until an ad is ready, shows it, then shows
    /// the banner.
    /// </summary>
    IEnumerator ShowAdWhenReady()
    {
        // Yielding null rechecks readiness once per frame without blocking the menu.
        while (!Advertisement.isReady())
            yield return null;

        Advertisement.Show();
        // The banner uses the same SDK check as the interstitials, so SDK 19 and 22 get no banner.
        if (sdkVersion != 19 && sdkVersion != 22)
            AdsManager.ShowBanner();

    }
}
