using UnityEngine;

public class wheelScript : MonoBehaviour {
	public Transform[] wheels;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Transform wheel in wheels){
			// Spins each wheel by the parent rigidbody's speed × 500 degrees per frame. The parent
			// must have a rigidbody.
			wheel.transform.Rotate(transform.parent.rigidbody.velocity.magnitude*500f,0,0);
		}
	}
}
