/*
 * Applies the soundOff preference to this camera's AudioListener and to the global volume, at
 * start and again every physics step so a change takes effect at once; 0 means sound on.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {

	// Use this for initialization
	void Start () {

			if(PlayerPrefs.GetInt ("soundOff") == 0)
			{
				transform.GetComponent<AudioListener>().enabled = true;
				AudioListener.volume = 1;
				audio.Play ();
			}
			else
			{
				transform.GetComponent<AudioListener>().enabled = false;
			AudioListener.volume = 0;
			audio.Play ();
			}
			
			
		FindObjectsOfType(typeof(AudioListener));
		

		
		
	}
	
	
		void FixedUpdate()
		{
			if(PlayerPrefs.GetInt ("soundOff") == 0)
			{
				transform.GetComponent<AudioListener>().enabled = true;
				AudioListener.volume = 1;
			}
			else
			{
				transform.GetComponent<AudioListener>().enabled = false;
				AudioListener.volume = 0;
			}
		}
	
}
