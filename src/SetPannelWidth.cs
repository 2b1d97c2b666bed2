/*
 * Half a second after start, resizes this panel so its width equals the first child's width times
 * the number of children.
 */
using UnityEngine;

public class SetPannelWidth : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("PannelWidth", .5f);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void PannelWidth(){

		float width = transform.GetChild (0).GetComponent<RectTransform> ().rect.width * transform.childCount;
				
				SetSize(GetComponent<RectTransform> (),new Vector2(width,GetComponent<RectTransform> ().rect.size.y));
	}

	
	public  void SetSize(RectTransform trans, Vector2 newSize)
	{
		Vector2 oldSize = trans.rect.size;
		Vector2 deltaSize = newSize - oldSize;
		// The size change is split by pivot so the pivot stays in place. With pivot.x 0.5 and 200
		// extra width, each edge moves 100 outward.
		trans.offsetMin = trans.offsetMin - new Vector2(deltaSize.x * trans.pivot.x, deltaSize.y * trans.pivot.y);
		trans.offsetMax  = trans.offsetMax+ new Vector2(deltaSize.x * (1f - trans.pivot.x), deltaSize.y * (1f - trans.pivot.y));
	}


}
