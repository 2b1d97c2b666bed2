/*
 * Spawns traffic cars in one fixed lane, a set number of waypoints ahead of the player, each time
 * this object's z passes a multiple of duration. Each car receives its lane offset, waypoint
 * index, direction and lane speed through AlwaysForward.
 */
using UnityEngine;

public class SingleLineTraffic : MonoBehaviour {

	public enum Line
	{
		Leftline,Centerline,Rightline
	}
	public GameObject[] trafficcarobj;
	float zposition;
	Transform[] waypoint;
	public int duration=10;
	public int distance=100;
	public float[] speed;
	public Line CurrentLine;
	public bool reverse;
	float xposition;
	bool cangenerate=true;
	void Start () {
		GetWaypoints ();
		// Lane offsets -4, 0 and 4 match the player's lanes.
		xposition = (CurrentLine == Line.Leftline) ? -4 : (CurrentLine == Line.Centerline) ? 0 : 4;
	}
	
	// Update is called once per frame
	void Update () {
		if (!gamemanager.gamefailed && !gamemanager.gamefinished && !gamemanager.gamepaused) {
			zposition=transform.position.z;
			// A remainder under 3 opens a spawn window, and cangenerate limits each window to one
			// car. The latch is rearmed once the remainder passes 3. Example: with duration 10, z
			// 201 spawns and z 204 rearms.
			if(zposition%duration<3 && cangenerate){
				cangenerate=false;
				int k=Random.Range(0,trafficcarobj.Length);
				// Spawns distance/10 waypoints ahead; the default 100 gives 10.
				Vector3 instantiateposition=new Vector3(waypoint[(PlayerControll.currentWaypoint+distance/10)%(waypoint.Length-2)].position.x+xposition*Mathf.Cos(waypoint[(PlayerControll.currentWaypoint+distance/10)%(waypoint.Length-2)].transform.rotation.eulerAngles.y*Mathf.PI/180),waypoint[(PlayerControll.currentWaypoint+distance/10)%(waypoint.Length-2)].position.y,waypoint[(PlayerControll.currentWaypoint+distance/10)%(waypoint.Length-2)].position.z-xposition*Mathf.Sin(waypoint[(PlayerControll.currentWaypoint+distance/10)%(waypoint.Length-2)].transform.rotation.eulerAngles.y*Mathf.PI/180));		
				GameObject clone;
				clone = Instantiate (trafficcarobj [k], instantiateposition, Quaternion.identity) as GameObject;
				clone.GetComponent<AlwaysForward>().currentWaypoint=(PlayerControll.currentWaypoint+distance/10)%(waypoint.Length-2);
				
				if(reverse){
					clone.GetComponent<AlwaysForward>().reverse=true;
				}else{
					clone.GetComponent<AlwaysForward>().reverse=false;
				}
				
				clone.GetComponent<AlwaysForward>().targetx=xposition;
				// speed is indexed by lane, so it needs at least CurrentLine+1 entries.
				clone.GetComponent<AlwaysForward>().Speed=speed[(int)CurrentLine];

			}
			
			if(zposition%duration>3){
				cangenerate=true;
			}
		}
	}

	void GetWaypoints ()
	{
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
