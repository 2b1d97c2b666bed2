using UnityEngine;

public class CanvasScript : MonoBehaviour {

	// Maps 2, 3 and 4, in that order.
	public GameObject[] playButtons;
	public GameObject[] unlockButtons;

	// Use this for initialization
	void Start () {
		updateCanvas ();
	}

	/// <summary>
	/// A map stays locked until UnlockScene<n> is 1: a locked map shows its unlock button, an
	/// unlocked one its play button.
	/// </summary>
	public void updateCanvas(){
		for (int i=0; i<unlockButtons.Length; i++) {
			bool unlocked = PlayerPrefs.GetInt ("UnlockScene" + (i + 2)) == 1;
			playButtons [i].SetActive (unlocked);
			unlockButtons [i].SetActive (!unlocked);
		}
	}
}
