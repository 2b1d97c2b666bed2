/*
 * Blinks between the chosen player car and secondCar when enabled: half-second cycles for 2
 * seconds, then secondCar steadily until 13 seconds, then blinking again. DisbleScript runs 15
 * seconds after the player car first reappears; it restores the car, clears the truck flag and
 * turns the script off.
 */
using UnityEngine;

public class BlinkStartScript : MonoBehaviour {

	
		public Transform[] playeraCar;
		public Transform secondCar;
		float time;
		float conTime;
		int index;
		bool oneTime;

		/// <summary>
		/// Shows only the car chosen in the showroom. Runs at level load, while the script is still off.
		/// </summary>
		void Awake()
		{
			index=PlayerPrefs.GetInt("EnableCar");
			for(int i=0;i<playeraCar.Length;i++)
			{
				playeraCar[i].active=(i==index);
			}
		}

		void OnEnable()
		{
			index=PlayerPrefs.GetInt("EnableCar");
			oneTime=true;
		time = Time.timeSinceLevelLoad+0.5f;
		conTime=Time.timeSinceLevelLoad+2f;
		}
		
		void Update()
		{
		// time marks the end of a 0.5 s cycle: secondCar shows in its first 0.25 s and the player
		// car in the second.
		if(conTime>Time.timeSinceLevelLoad)
		{
			if(time-0.25f >= Time.timeSinceLevelLoad)
			{
				playeraCar[index].active=false;
				secondCar.active=true;
			}else
			{
				playeraCar[index].active=true;
				secondCar.active=false;
				if(oneTime==true)
				{
					CancelInvoke("DisbleScript");
					// oneTime schedules this once per enable, and CancelInvoke keeps a second
					// pending call from stacking.
					Invoke("DisbleScript",15f);
					oneTime=false;
				}
			}
			
			if(time<Time.timeSinceLevelLoad)
			{			
				time = Time.timeSinceLevelLoad+0.5f;
			}
		}else{
			if(conTime+11f<Time.timeSinceLevelLoad)
			{
				if(time-0.25f >= Time.timeSinceLevelLoad)
				{
					playeraCar[index].active=false;
					secondCar.active=true;
				}else
				{
					playeraCar[index].active=true;
					secondCar.active=false;

				}
			}else
			{
				playeraCar[index].active=false;
				secondCar.active=true;
			}
				 
			
			if(time<Time.timeSinceLevelLoad)
			{			
				time = Time.timeSinceLevelLoad+0.5f;
			}

			

		}
		}


		void DisbleScript()
	{
		playeraCar[index].active=true;
		secondCar.active=false;
		oneTime=true;
		
		powerUpsTrigger.truck=false;
		transform.GetComponent<BlinkStartScript>().enabled = false;

		
	}
	
	}
