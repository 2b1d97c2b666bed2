using UnityEngine;

public class NewBehaviourScript : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		AdsManager.ShowBanner ();
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Test screen: each button requests one interstitial ad, and a banner is requested once when
	/// the scene starts.
	/// </summary>
	void OnGUI()
	{


		if(GUI.Button(new Rect(0,0,100,100),"Admob Interstial"))
		{
			AdsManager.ShowAdmobInterstitial();
		}

		if(GUI.Button(new Rect(0,120,100,100),"leadbolt"))
		{
			AdsManager.ShowLeadboltInterstial();
		}
		if(GUI.Button(new Rect(0,240,100,100),"hyzape"))
		{
			AdsManager.ShowHeyzapInterstitial();
		}
	}
}
