/*
 * Moves a traffic car along the looped chain of waypoints found under the object tagged
 * "waypoint", steering toward a point offset sideways by targetx at Speed plus a decaying boost.
 * Each physics step it awards one coin when the player passes, destroys itself once the player is
 * far ahead, and reacts to player hits through powerUpsTrigger flags.
 */
using UnityEngine;

public class AlwaysForward : MonoBehaviour {

	public GameObject playercar;
	public float Speed;
	public  bool iscoinadded = false;
	void Start () {
	 speedChange=1;
	 	collide=false;
		playercar= FindObjectOfType<PlayerControll>().gameObject ;
		GetWaypoints();

	}
	
	public int currentWaypoint;
	public Transform collidepartice;
	Transform[] waypoint;
	public float targetx;
	Transform force;
	bool collide;
	
	float speedChange;
	public bool reverse;
	void FixedUpdate () 
	{

		// Near a waypoint, move to the next one, wrapping from Length-2 to 0, or in reverse from 0
		// to Length-2.
		if (Vector3.Distance (transform.position, waypoint [currentWaypoint].position) < 5) 
		{
			if(!reverse)
			{
				if (currentWaypoint>=waypoint.Length-2)
				{
					currentWaypoint = 0;
				}else
				{
					currentWaypoint++;
				}
			}
			else 
			{
				if(currentWaypoint<=0)
				{
					currentWaypoint = waypoint.Length-2;
				}else
				{
					currentWaypoint--;
				}
			}
		
		}

		// Boosts and shoves decay toward 0 by 0.1 per physics step, so a boost of 10 lasts 100 steps.
		if(speedChange>0)
		{
			speedChange-=0.1f;
		}
		else if(speedChange<=-0.1f)
		{
			speedChange+=0.1f;
		}

		// Aims at the waypoint shifted targetx along its right axis: yaw 0 gives (x+targetx, y,
		// z), and yaw 90 gives (x, y, z-targetx).
		Vector3 target = new Vector3 (waypoint [currentWaypoint].position.x + targetx * Mathf.Cos (waypoint [currentWaypoint].transform.rotation.eulerAngles.y * Mathf.PI / 180), waypoint [currentWaypoint].position.y, waypoint [currentWaypoint].position.z - targetx * Mathf.Sin (waypoint [currentWaypoint].transform.rotation.eulerAngles.y * Mathf.PI / 180));
		transform.Translate (Vector3.forward * (Speed + speedChange) * Time.deltaTime);
		transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target - transform.position), Time.deltaTime * 5);

		// A player more than 2 units past this car in z earns one coin, and iscoinadded limits
		// that to once per car.
		if(playercar.transform.position.z-2 >transform.position.z && iscoinadded==false)
		{
			iscoinadded=true;
			gamemanager.coins++;
		}

		if(currentWaypoint>=3 && (currentWaypoint+10)<PlayerControll.currentWaypoint)
		{
			Destroy(gameObject);
		}

		if(collide)
		{
			// Runs every step after a powered hit, so the car keeps getting lifted at its Force
			// child.
			rigidbody.AddForceAtPosition(new Vector3(0,1.5f,0),force.position,ForceMode.Impulse);
		}
	}


	void GetWaypoints () 
	{
		GameObject roadTransforms = GameObject.FindGameObjectWithTag("waypoint");
		Transform [] allTransforms = roadTransforms.GetComponentsInChildren<Transform>();
		// The array is sized to include the skipped root, so its last slot stays null and Length-2
		// is the last waypoint.
		waypoint = new Transform[allTransforms.Length];
		int i=0;
		foreach (Transform tr in allTransforms) 
		{
			if(tr!=roadTransforms.transform)
			{
			waypoint[i]=tr;
				i++;
			}
		}

	}

	void OnCollisionEnter(Collision collision)
	{
		if(collision.collider.name.Equals("Car"))
		{
			// Powered hits feed the powerUpsTrigger counters, with police cars counted separately,
			// then disable both colliders so the car is lifted off.
			if (powerUpsTrigger.shield||powerUpsTrigger.turbo||powerUpsTrigger.truck)
			{
				audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/vehocel hit boost Shield sound"));
				if(gameObject.name.Contains("traf_police")==false){
				if (powerUpsTrigger.turbo)
				{
					powerUpsTrigger.turboInc++;
				}
				if (powerUpsTrigger.shield)
				{
					powerUpsTrigger.shieldInc++;
				}
				if (powerUpsTrigger.truck)
				{
					powerUpsTrigger.truckHitCars++;
				}
				}
				else
				{
					if (powerUpsTrigger.turbo)
					{
						powerUpsTrigger.policeCar++;
					}
					if (powerUpsTrigger.shield)
					{
						powerUpsTrigger.policeCar++;
					}
					if (powerUpsTrigger.truck)
					{
						powerUpsTrigger.truchHitPolice++;
					}
					
				}
				force = transform.FindChild("Force");
				collide = true;
				gameObject.collider.enabled=false;
				collision.contacts[0].thisCollider.enabled=false;
			}else
			{
				
				// Unpowered hits count only on a collider whose name contains "particle": they
				// spawn the effect, slow the player to 15 and boost this car.
				if(collision.contacts[0].thisCollider.name.Contains("particle"))
				{
					force =collision.contacts[0].thisCollider.transform;
					audio.PlayOneShot(Resources.Load<AudioClip>("soundeffects/vehicle hit"));
					Transform obj =(Transform)Instantiate(collidepartice , force.position, Quaternion.identity);
					obj.parent =transform;
					GameObject.Find("Car").transform.GetComponent<PlayerControll>().speed=15;
				if(reverse)
				{
					speedChange=-30;

				}
				else
				{
					speedChange=10;
				}



				}
			}
		}
	}
}
