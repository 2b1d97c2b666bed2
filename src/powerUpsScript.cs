using UnityEngine;

public class powerUpsScript : MonoBehaviour {

	public int currentWaypoint;
	
		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update () {
		
	
		if(currentWaypoint+3 < PlayerControll.currentWaypoint){
			Destroy(gameObject);
			}
	}
}
