/*
 * Slides a menu camera along x to follow the page a ScrollSnap shows, and enlarges the child that
 * matches that page.
 */
using UnityEngine;

public class MainMenuCamera : MonoBehaviour {

	public GameObject scroller;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
		// Page n targets x = -304 - 7n. Lerp(target, x, .95) keeps 95% of the current x, so each
		// frame closes 5% of the gap. Going from -304 toward -311, the first frame gives -304.35.
		switch (scroller.GetComponent<UnityEngine.UI.Extensions.ScrollSnap> ().CurrentPage ()) {
		case 0:
			transform.position=new Vector3(Mathf.Lerp(-304,transform.position.x,.95f),transform.position.y,transform.position.z);
			break;
		case 1:
			transform.position=new Vector3(Mathf.Lerp(-311,transform.position.x,.95f),transform.position.y,transform.position.z);
			break;
		case 2:
			transform.position=new Vector3(Mathf.Lerp(-318,transform.position.x,.95f),transform.position.y,transform.position.z);
			break;
		case 3:
			transform.position=new Vector3(Mathf.Lerp(-325,transform.position.x,.95f),transform.position.y,transform.position.z);
			break;
		case 4:
			transform.position=new Vector3(Mathf.Lerp(-332,transform.position.x,.95f),transform.position.y,transform.position.z);
			break;
		case 5:
			transform.position=new Vector3(Mathf.Lerp(-339,transform.position.x,.95f),transform.position.y,transform.position.z);
			break;
		}
		// Only children 0 to 4 are scaled. The selected one moves halfway to 1.2 each frame, and
		// the others jump to 0.8.
		for (int i=0; i<5; i++) {
			if(i==scroller.GetComponent<UnityEngine.UI.Extensions.ScrollSnap> ().CurrentPage ()){
				transform.GetChild(i).localScale=new Vector3(Mathf.Lerp(transform.GetChild(i).localScale.x,1.2f,.5f),Mathf.Lerp(transform.GetChild(i).localScale.y,1.2f,.5f),Mathf.Lerp(transform.GetChild(i).localScale.z,1.2f,.5f));
			}else{
				transform.GetChild(i).localScale=new Vector3(.8f,.8f,.8f);

			}
		
		}
	}
}
