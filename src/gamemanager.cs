/*
 * Holds the run's state in static flags that the other scripts read, and resets them at Start.
 * Score is tracked as straight-line distance from the start point, and a random stage goal is
 * picked. A completed mission saves the high score, marks the game finished, and pauses it five
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class gamemanager : MonoBehaviour {

	public static bool gamepaused;
	public static bool gamefinished;
	public Vector3 startingposition,currentposition;
	public float distancedriven;
	public float maxdistance=2000;
	public static float score;
	public static float coins;
	int experienceLevel;
	int stage;
	public static int levelnumber=1;
	public static bool levelcomplete;
	public static bool gamefailed;
	public static bool isswipe=true;
	public static enStageLevel stageLevel;
	public enum enStageLevel{
		bigCoins,coins,destroyVehiclesTurbo,coverDistance,destroyVehiclesTruck,collectNos,destroyPoliceTruck,collectTruck,destroyPoliceTurbo,destroyVehiclesShield
	}
	// Use this for initialization
	void Start () {
		// Zeroing stage 3's key for the current experience level guarantees that SetGoal's retry
		// loop always has a stage it can pick.
		PlayerPrefs.SetInt (""+PlayerPrefs.GetInt ("ExperirnceLevel") + "stage" +3,0);
		experienceLevel = PlayerPrefs.GetInt ("ExperirnceLevel");
		PlayerPrefs.SetInt ("failed", 0);
		levelcomplete=gamefailed=false;
		gamefinished = false;
		gamepaused = false;
		score=0;
		startingposition=transform.position;
		// The limit scales with the level: 2000 at level 1, 6000 at level 3.
		maxdistance = maxdistance * levelnumber;
		SetGoal ();
	
	}
	
	// Update is called once per frame
	void Update () {
		if (gamepaused) {
				return;
		}


		currentposition = transform.position;
		distancedriven = Vector3.Distance (startingposition, currentposition);
		// Score is the straight distance from the start position, not the length of the path
		// driven.
		score = distancedriven;
			}

	IEnumerator missioncomplete(){
		levelcomplete = true;
		updatescore ();
		gamefinished = true;
		// The game keeps running for 5 seconds after finishing. Once it is paused, Update stops
		// updating score.
		yield return  new WaitForSeconds (5);
		gamepaused = true;

	}

	public static void updatescore(){
		float localscore = PlayerPrefs.GetFloat ("highscore");
		if (localscore < score) {
						PlayerPrefs.SetFloat ("highscore", score);
				}
	}
	void SetGoal(){
		int val;
		do {
			val = Random.Range(0,10);
		} while(PlayerPrefs.GetInt (""+ PlayerPrefs.GetInt ("ExperirnceLevel") + "stage" + val)==1);
		switch(val){
		case 0:
			stageLevel=enStageLevel.bigCoins;
			break;
		case 1:
			stageLevel=enStageLevel.coins;
			break;
		case 2:
			stageLevel=enStageLevel.destroyVehiclesTurbo;
			break;
		case 3:
			stageLevel=enStageLevel.coverDistance;
			break;
		case 4:
			stageLevel=enStageLevel.destroyVehiclesTruck;
			break;
		case 5:
			stageLevel=enStageLevel.collectNos;
			break;
		case 6:
			stageLevel=enStageLevel.destroyPoliceTruck;
			break;
		case 7:
			stageLevel=enStageLevel.collectTruck;
			break;
		case 8:
			stageLevel=enStageLevel.destroyPoliceTurbo;
			break;
		case 9:
			stageLevel=enStageLevel.destroyVehiclesShield;
			break;
		}
	}
}
