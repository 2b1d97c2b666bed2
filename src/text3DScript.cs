using UnityEngine;

public class text3DScript : MonoBehaviour {
	private float time;
	// Use this for initialization
	void Start () {
		time=Time.timeSinceLevelLoad+5;
	}
	
	// Update is called once per frame
	void Update () {
		// Rises 0.5 units per frame, so the speed depends on frame rate.
		transform.position=new Vector3(transform.position.x,transform.position.y+0.5f,transform.position.z);

		// Removes the floating text 5 s after it spawns.
		if(time<Time.timeSinceLevelLoad){
			Destroy(gameObject);
		}
	}
}
