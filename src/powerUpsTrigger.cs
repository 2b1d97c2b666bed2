/*
 * Handles power-up pickups and a countdown HUD for the player object. OnTriggerEnter matches
 * collider names to grant a magnet, shield, turbo, coins, a truck or a checkpoint, and keeps that
 * state in static fields that other code can read. Named coroutines switch off each timed
 * power-up. Update fails the level once the deadline passes and banks the collected coins a single
 * time. OnGUI draws the remaining time and the turbo bars.
 */
using UnityEngine;
using System.Collections;
using System;

public class powerUpsTrigger : MonoBehaviour {
	public Transform particlePoint,magnetCollide,turboCollide,shieldCollide,coinsCollide,DistanceCovered;
	public Transform magnetFx,turboFx,sheildFx,cameraTurboFx;
	public static int turboCount;
	public static bool turbo,shield,magnet,truck;
	public GUIStyle timeStyle;
	public static int turboInc,shieldInc,bigCoinsInc,coinsInc,distanceCovered,policeCar,truckHitCars,truchHitPolice,turboCounter,truckCounter;
	public Texture turboBlack,turboBlue,timeBlack,timeBlue;
	/// <summary>
	/// time is the absolute level-time deadline of the countdown, and NosTime is when the turbo bar
	/// empties.
	/// </summary>
	private float time,NosTime;
	private bool oneTime;

  

	// Use this for initialization
	void Start () {
		transform.GetComponent<GUIManagerScript>().enabled=false;
		oneTime=true;
		// Static fields outlive a scene reload, so every counter and flag is reset here.
		turboCount=0;
		turboCounter=truckCounter=0;
		truchHitPolice=truckHitCars=policeCar=0;
		bigCoinsInc=0;
		coinsInc=0;
		distanceCovered=0;
		shieldInc=turboInc=0;
		// Level index 4 gets a 25 s window and other levels get 21 s. The same windows are reused
		// at checkpoints and in the bar scaling in OnGUI.
		if(Application.loadedLevel==4){
			time=Time.timeSinceLevelLoad+25f;
		}else{
			time=Time.timeSinceLevelLoad+21;
		}
		truck=magnet=shield=turbo=false;
		timeStyle.fontSize=(int)(Screen.height*0.05f);
		NosTime=0;

		transform.GetComponent<GUIManagerScript>().enabled=true;
	}
	
	// Update is called once per frame
	void Update () {
	
		// This branch runs on every frame after expiry. The fail flags are set each time, but
		// oneTime limits the coin banking and the sound to the first frame.
		if(time<Time.timeSinceLevelLoad){
			gamemanager.gamefailed=true;
			PlayerPrefs.SetInt("failed",1);
			if(oneTime){
				// coins t0 totalcoins
				PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+coinsInc);
				audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/level fail"));
				oneTime=false;
			}
		}

	
	}


	void OnTriggerEnter(Collider other){

		// Pickups are ignored while the game is failed, finished or paused.
		if(!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused){
			// check collision of magnet
			if(other.name.Contains("magnet")){
				audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/magnet activate sound"));
				Transform magnetFxRun=(Transform)Instantiate(magnetCollide,particlePoint.position,other.transform.rotation);
				magnetFxRun.parent=transform;
				Destroy(other.gameObject);
				magnetFx.active=true;
				magnet=true;
				// Stopping by name before restarting lets a new pickup restart the full 5 s, so an
				// earlier timer cannot end it early.
				StopCoroutine("MagnetRoutine");
				StartCoroutine("MagnetRoutine",5);
			}


				// check collision of turbo
			if(other.name.Contains("turbo")){
				Transform turboFxRun=(Transform)Instantiate(turboCollide,particlePoint.position,other.transform.rotation);
				turboFxRun.parent=transform;
				Destroy(other.gameObject);
				turboCounter++;
				turboCount++;
				audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/turbo collection"));
				// Turbo fires on the third pickup and again on every later pickup until
				// TurboRoutine resets the count to 0. Each such pickup restarts the 10 s boost at
				// speed 75.
				if(turboCount>=3){
					audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/turbo activate sound"));
					turboFx.active=true;
					cameraTurboFx.active=true;
					turbo=true;
					// The 10 s here matches the divisor in OnGUI, so the blue bar drains in step
					// with the boost.
					NosTime=Time.timeSinceLevelLoad+10;
					StopCoroutine("TurboRoutine");
					transform.GetComponent<PlayerControll>().speed=75;
					StartCoroutine("TurboRoutine",10);
				}

			}
				// check collision of shield
			if(other.name.Contains("shield")){
				Transform shieldFxRun=(Transform)Instantiate(shieldCollide,particlePoint.position,other.transform.rotation);
                audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/turbo activate sound"));
                shieldFxRun.parent=transform;
				Destroy(other.gameObject);
				sheildFx.active=true;
				shield=true;
				StopCoroutine("ShieldRoutine");
				StartCoroutine("ShieldRoutine",5);
			}

							// check collision of money
			if(other.name.Contains("money")){
				audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/coins pickup"));
				Transform coinsFxRun=(Transform)Instantiate(coinsCollide,particlePoint.position,other.transform.rotation);
				coinsFxRun.parent=transform;
				Destroy(other.gameObject);
				coinsInc++;
			}
			// This check uses an exact name match, unlike the Contains checks above.
			if(other.name.Equals("big_coin")){
				audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/coins pickup"));
				Transform coinsFxRun=(Transform)Instantiate(coinsCollide,particlePoint.position,other.transform.rotation);
				coinsFxRun.parent=transform;
				Destroy(other.gameObject);
				bigCoinsInc++;
			}

			if(other.name.Contains("bon_bigfoot")){
				Destroy(other.gameObject);
				audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/Monster Pick Sound"));
				truckCounter++;
				truck=true;
            // The truck flag has no timeout in this class.
            transform.GetComponent<BlinkStartScript>().enabled=true;
        }


			if(other.name.Contains("startPoint")){
				audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/distance covered"));
				// Each checkpoint adds 200 and refills the countdown to its full window. For
				// example, a third checkpoint shows 600.
				distanceCovered+=200;

            if(Application.loadedLevel==4){ time = Time.timeSinceLevelLoad + 25f; } else { time = Time.timeSinceLevelLoad + 21f; }
                Transform distFxRun = (Transform)Instantiate(DistanceCovered, particlePoint.position, particlePoint.rotation);
                distFxRun.GetComponent<TextMesh>().text = distanceCovered.ToString();
            }
        }
	}


	

    		void OnGUI () {
                          if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused)
            {
                // Whole seconds are shown by truncation, so 12.7 s left displays as 12.
                GUI.TextField(new Rect(0, Screen.width * 0.2f, Screen.width * 0.15f, Screen.height * 0.01f), ((int)(time - Time.timeSinceLevelLoad)).ToString() + "''", timeStyle);
                GUI.DrawTexture(new Rect(Screen.width * 0.95f, Screen.height * 0.2f, Screen.width * 0.025f, Screen.width * 0.4f), turboBlack);

                if (NosTime > Time.timeSinceLevelLoad)
                {
                    // With r = (NosTime - now) / 10, the bar is 0.4·width·r tall and its top moves
                    // down by 0.4·width·(1 - r), so it shrinks toward the bottom. At width 1000
                    // and r = 0.5, it is 200 px tall and starts 200 px below the frame's top.
                    GUI.DrawTexture(new Rect(Screen.width * 0.95f, Screen.height * 0.2f + Screen.width * 0.4f * (1 - (NosTime - Time.timeSinceLevelLoad) / 10), Screen.width * 0.025f, Screen.width * 0.4f * (NosTime - Time.timeSinceLevelLoad) / 10), turboBlue);
                }
                // DrawScale
                GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.2f, Screen.width * 0.05f, Screen.height * 0.5f), timeBlack);
                if (time > Time.timeSinceLevelLoad)
                {
                    if (Application.loadedLevel == 4)
                    {
                        // This uses the same shrinking-bar formula over 0.5·height, with the 25 s
                        // window for level 4.
                        GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.2f + Screen.height * 0.5f * (1 - (time - Time.timeSinceLevelLoad) / 25f), Screen.width * 0.05f, Screen.height * 0.5f * (time - Time.timeSinceLevelLoad) / 25f), timeBlue);

                    }
                    else
                    {
                        GUI.DrawTexture(new Rect(Screen.width * 0.03f, Screen.height * 0.2f + Screen.height * 0.5f * (1 - (time - Time.timeSinceLevelLoad) / 21f), Screen.width * 0.05f, Screen.height * 0.5f * (time - Time.timeSinceLevelLoad) / 21f), timeBlue);
                    }
                }
            }


            }

        /// <summary>
        /// After the wait, the magnet effect and flag are cleared. A newer pickup restarts this
        /// routine by name.
        /// </summary>
        IEnumerator MagnetRoutine(int wait){
		yield return new WaitForSeconds(wait);
		magnetFx.active=false;
		magnet=false;
		StopCoroutine("MagnetRoutine");
	}
	IEnumerator TurboRoutine(int wait){
		yield return new WaitForSeconds(wait);
		turboFx.active=false;
		turbo=false;
		cameraTurboFx.active=false;
		// Speed returns to 55, and the count resets so that three more pickups are needed.
		transform.GetComponent<PlayerControll>().speed=55;
		turboCount=0;
		StopCoroutine("TurboRoutine");
	}
	
	IEnumerator ShieldRoutine(int wait){
		yield return new WaitForSeconds(wait);
		sheildFx.active=false;
		shield=false;
		StopCoroutine("ShieldRoutine");
	}
}
