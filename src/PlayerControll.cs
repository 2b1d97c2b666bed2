/*
 * Drives the player car along the tagged waypoint path, steering between lanes at lateral offsets
 * -4, 0 and 4. Lanes are chosen by swipe or by tapping a screen half. The static currentWaypoint
 * is the shared progress counter that spawners read to place objects ahead. Each physics step
 * advances the waypoint, ramps speed up (or down after failure), turns toward the lane point, and
 * stores whether the car is skidding.
 */
using UnityEngine;

public class PlayerControll : MonoBehaviour {

	GameObject way;
	SwipeControls swpc;
		
	public static int currentWaypoint;
	int targetx;
	public float speed=2;
	int tapHeld;
	
	
	
	public Transform[] waypoint;
	public Transform lookat;
	public Transform[] particle;
	
	bool left,right;
	float time;
	public Transform camera;
	void Start() {
		GUIManagerScript.showUI=false;
		time = 0;
		left = right = false;
		targetx = 0;
		way = GameObject.FindGameObjectWithTag ("waypoint");
		swpc = GetComponent<SwipeControls> ();
		GetWaypoints ();

	}

	void FixedUpdate () {
		camera.GetComponent<AudioSource> ().pitch = 1 + (speed / 75);
		if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused) {
			if (gamemanager.isswipe) {
				string swipeDir = swpc.getSwipeDirection ().ToString ();

				if (swipeDir == "Right") {
					MoveRight ();
				}
				if (swipeDir == "Left") {
					MoveLeft ();
				}
			} else {
				if (Input.GetMouseButton (0)) {
					
					// tapHeld latches after one move, so a held press changes lane only once.
					// Releasing the button resets it.
					if (Input.mousePosition.x >= Screen.width / 2 && tapHeld == 0) {
						
						MoveRight ();
						tapHeld=1;
						
					}
					if (Input.mousePosition.x < Screen.width / 2 && tapHeld == 0) {
						
						MoveLeft ();
						tapHeld=1;
					}
				}
				
				if (Input.GetMouseButtonUp (0)) {
					tapHeld=0;
				}
			}
			camera.GetComponent<AudioSource> ().volume = 0.15f;
		}
		
		if (Vector3.Distance (transform.position, waypoint [currentWaypoint].position) < 7.5f) {
			
			
			// Length-2 is the last waypoint reached before wrapping, because the final array slot
			// stays null. Reaching it sends the car back to waypoint 0.
			if(currentWaypoint == waypoint.Length-2){
				
				
				currentWaypoint = 0;
				
				
			}
			else{
				currentWaypoint++;	
			}
			
		}



		// After failure, speed drops 0.1 per step until it reaches 0; that freezes the rigidbody
		// and shows the UI. Otherwise speed rises 0.5 per step while at or below 55, so it tops
		// out at 55.5.
		if (gamemanager.gamefailed && speed>0) {
						speed -= 0.1f;
				} else if (speed <= 0) {
						rigidbody.isKinematic = true;
						GUIManagerScript.showUI = true;
				} else if(speed<=55)
						speed += 0.5f;


	

		
		Vector3 target=new Vector3(waypoint[currentWaypoint].position.x+targetx*Mathf.Cos(waypoint[currentWaypoint].transform.rotation.eulerAngles.y*Mathf.PI/180),waypoint[currentWaypoint].position.y,waypoint[currentWaypoint].position.z-targetx*Mathf.Sin(waypoint[currentWaypoint].transform.rotation.eulerAngles.y*Mathf.PI/180));
		transform.Translate(Vector3.forward*speed*Time.deltaTime);
		
		// Calculate the current rotation
		transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target - transform.position), Time.deltaTime*5);
		
		// calculate offset
		Vector3 local_offset = transform.InverseTransformPoint (new Vector3(target.x,transform.position.y,target.z+1.5f));
		
		// get angle offset
		float angle_offset = local_offset.x / local_offset.magnitude;
		
		// angle_offset is the sine of the angle to the aim point. Beyond ±0.5, which is more than
		// 30 degrees off, Skid is stored as 1.
		if (angle_offset > .5f || angle_offset < -.5f) {
			PlayerPrefs.SetInt ("Skid", 1);
		}else{
			PlayerPrefs.SetInt ("Skid", 0);
		}



				
				
		}
		
	public void MoveLeft(){
		
		if (targetx >= 0) {

			// Lanes step one at a time: 4 goes to 0 and 0 goes to -4. At -4 nothing changes.
			targetx=(targetx==0)?-4:0;

			
			
			left = true;time=Time.timeSinceLevelLoad + .25f;
		}
		
	}
	
	public void MoveRight(){
		
		
		
		if (targetx <= 0) {


			targetx=(targetx==0)?4:0;

			right=true;time=Time.timeSinceLevelLoad+.25f;
		}
	}
	void GetWaypoints ()
	{
		
		Transform[] path = way.GetComponentsInChildren<Transform> ();
		waypoint = new Transform[path.Length];
		
		int i = 0;
		
		foreach (Transform path_transform in path) {
			
			if (path_transform != way.transform) {
				waypoint [i] = path_transform;
				i++;
			}
			
			currentWaypoint = 0;
			
		}
	}
}
