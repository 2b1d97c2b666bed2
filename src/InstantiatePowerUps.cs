/*
 * Spawns magnet, shield, turbo, coin and truck pickups on the track ahead of the player, each kind
 * on its own repeating timer. Start arms all five timers and caches the waypoints. While the game
 * is not failed, finished or paused, Update checks each timer. When one is due, it picks a
 * waypoint 10 to 19 steps past PlayerControll.currentWaypoint and a lane offset, spawns the prefab
 * there, and re-arms that timer. Spawned objects get a waypoint index so their own scripts can
 * place themselves against the player's progress.
 */
using UnityEngine;

public class InstantiatePowerUps : MonoBehaviour
{
	
	/// <summary>
	/// Seconds between spawns of each kind. A value of 0 makes that kind spawn on every running
	/// frame.
	/// </summary>
	public int magnetDutation,turboDutation,shieldDutation,coinsDutation,truckDuration;
	public Transform magnet,turbo,shield;
	public Transform[] truckPower;
	public Transform[] coins;
	/// <summary>
	/// Only the first path.Length-1 slots are filled, so the last slot stays null. Lookups below
	/// wrap by Length-2, which keeps indexes in 0..Length-3.
	/// </summary>
	private Transform[] waypoint;
	/// <summary>
	/// Absolute deadlines in Time.timeSinceLevelLoad at which each kind next spawns.
	/// </summary>
	private float magnetTime, turboTime, shieldTime, coinsTime, truckTime;
	void Start ()
	{
		// The first spawn of each kind comes one full interval after load.
		magnetTime = Time.timeSinceLevelLoad + magnetDutation;
		turboTime = Time.timeSinceLevelLoad + turboDutation;
		shieldTime = Time.timeSinceLevelLoad + shieldDutation;
		coinsTime = Time.timeSinceLevelLoad + coinsDutation;
		truckTime = Time.timeSinceLevelLoad + truckDuration;
		GetWaypoints ();
	}
	void Update ()
	{


		if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused) {
			if (magnetTime < Time.timeSinceLevelLoad) {
				// i is 100..199, so with integer division i/10 places the pickup 10 to 19
				// waypoints ahead.
				int i = Random.Range (100, 200);
				// Integer Random.Range excludes its upper bound, so this gives -1, 0 or 1 times 4.
				// These are the same lane offsets the player steers between.
				int tx = Random.Range (-1, 2) * 4;
				
				// Shifts the waypoint sideways along its local right axis (cos yaw, 0, -sin yaw)
				// and raises it 1 unit. Example: with 42 waypoints the index wraps mod 40, so
				// currentWaypoint 35 plus 13 lands on 8. At yaw 90 with tx 4, z drops by 4 and x
				// is unchanged.
				Vector3 instantiateposition = new Vector3 (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.x + tx * Mathf.Cos (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].transform.rotation.eulerAngles.y * Mathf.PI / 180), waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.y + 1, waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.z - tx * Mathf.Sin (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].transform.rotation.eulerAngles.y * Mathf.PI / 180));

				
				// Re-arming from the current time, not the old deadline, means a late frame pushes
				// later spawns back.
				magnetTime = Time.timeSinceLevelLoad + magnetDutation;
				
				// Only the magnet is tilted 90 degrees about x, and it keeps just the waypoint's
				// yaw. The others copy the full waypoint rotation.
				Transform magnetins = (Transform)Instantiate (magnet, instantiateposition, Quaternion.Euler (90, waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].rotation.eulerAngles.y, 0));
				// This gets the unwrapped index, unlike the truck. powerUpsScript destroys the
				// pickup once the player's index exceeds this value plus 3.
				magnetins.GetComponent<powerUpsScript> ().currentWaypoint = PlayerControll.currentWaypoint+i/10;
				// Enabling after setting currentWaypoint means its Update never runs with the
				// prefab's default index.
				magnetins.GetComponent<powerUpsScript>().enabled = true;
			}
			
			if (shieldTime < Time.timeSinceLevelLoad) {
				int i = Random.Range (100, 200);
				int tx = Random.Range (-1, 2) * 4;
				
				Vector3 instantiateposition = new Vector3 (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.x + tx * Mathf.Cos (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].transform.rotation.eulerAngles.y * Mathf.PI / 180), waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.y + 1, waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.z - tx * Mathf.Sin (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].transform.rotation.eulerAngles.y * Mathf.PI / 180));

				
				shieldTime = Time.timeSinceLevelLoad + shieldDutation;
				
				Transform shieldins = (Transform)Instantiate (shield, instantiateposition, Quaternion.Euler (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].rotation.eulerAngles));
				shieldins.GetComponent<powerUpsScript> ().currentWaypoint = PlayerControll.currentWaypoint+i/10;
				shieldins.GetComponent<powerUpsScript>().enabled = true;
			}
			if (turboTime < Time.timeSinceLevelLoad) {
				int i = Random.Range (100, 200);
				int tx = Random.Range (-1, 2) * 4;
				
				Vector3 instantiateposition = new Vector3 (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.x + tx * Mathf.Cos (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].transform.rotation.eulerAngles.y * Mathf.PI / 180), waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.y + 1, waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.z - tx * Mathf.Sin (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].transform.rotation.eulerAngles.y * Mathf.PI / 180));

				
				turboTime = Time.timeSinceLevelLoad + turboDutation;
				
				Transform turboins = (Transform)Instantiate (turbo, instantiateposition, Quaternion.Euler (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].rotation.eulerAngles));
				turboins.GetComponent<powerUpsScript> ().currentWaypoint = PlayerControll.currentWaypoint+i/10;
				turboins.GetComponent<powerUpsScript>().enabled = true;
			}

			if (coinsTime < Time.timeSinceLevelLoad) {
				int i = Random.Range (100, 200);
				int tx = Random.Range (-1, 2) * 4;
				
				Vector3 instantiateposition = new Vector3 (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.x + tx * Mathf.Cos (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].transform.rotation.eulerAngles.y * Mathf.PI / 180), waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.y + 1, waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.z - tx * Mathf.Sin (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].transform.rotation.eulerAngles.y * Mathf.PI / 180));

				
				coinsTime=Time.timeSinceLevelLoad+coinsDutation;
				// r is 0..5. Values 0-3 pick coins[0] and 4-5 pick coins[1], a 4:2 split.
				int r= Random.Range (0, 6);
				if (r < 4) {
					r=0;
				}else {
					r=1;
				}
				Transform coinsins = (Transform)Instantiate (coins[r], instantiateposition, Quaternion.Euler (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].rotation.eulerAngles));
				coinsins.GetComponent<powerUpsScript> ().currentWaypoint = PlayerControll.currentWaypoint+i/10;
				coinsins.GetComponent<powerUpsScript>().enabled = true;
			}

			if (truckTime < Time.timeSinceLevelLoad) {
				int i = Random.Range (100, 200);
				int tx = Random.Range (-1, 2) * 4;
				
				Vector3 instantiateposition = new Vector3 (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.x + tx * Mathf.Cos (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].transform.rotation.eulerAngles.y * Mathf.PI / 180), waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.y + 1, waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].position.z - tx * Mathf.Sin (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].transform.rotation.eulerAngles.y * Mathf.PI / 180));

				
				truckTime = Time.timeSinceLevelLoad + truckDuration;
				
				// The truck is moved by AlwaysForward, not powerUpsScript. It gets the wrapped
				// waypoint index, the chosen lane offset and speed 15.
				Transform truckins = (Transform)Instantiate (truckPower[0], instantiateposition, Quaternion.Euler (waypoint [(PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2)].rotation.eulerAngles));
				truckins.GetComponent<AlwaysForward> ().currentWaypoint = (PlayerControll.currentWaypoint+i/10)%(waypoint.Length-2);
				truckins.GetComponent<AlwaysForward>().targetx=tx;
				truckins.GetComponent<AlwaysForward>().Speed=15;
				truckTime = Time.timeSinceLevelLoad + truckDuration;
			}
		}

	}

	/// <summary>
	/// GetComponentsInChildren also returns the tagged object itself. Skipping it stores the
	/// children in the order returned.
	/// </summary>
	void GetWaypoints ()
	{
		// If no object carries the tag, trackpath is null and the next line throws.
		GameObject trackpath = GameObject.FindGameObjectWithTag ("waypoint");
		Transform[] path = trackpath.GetComponentsInChildren<Transform> ();
		waypoint = new Transform[path.Length];
		
		int i = 0;
		
		foreach (Transform path_transform in path) {
			
			if (path_transform != trackpath.transform) {
				waypoint [i] = path_transform;
				i++;
			}
		
		}


	}
}
