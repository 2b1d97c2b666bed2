using UnityEngine;
using SBS.Math;
public class TextureShifter : MonoBehaviour 
{ 
	//what material is going to be shifted?
	public int materialIndex;
	protected Material materialToShift;
	
	//will the material update once each frame, or will it try and smoothly animate?
	public bool smooth = true;
	
	//divisor applied to the velocity when computing the offset
	public float dt = 1f;
	
	//shift direction in texture space
	public Vector2 shift = new Vector2(1, 0f);
	
	void Start()
	{
		// Get material to be shifted
		materialToShift = gameObject.renderer.materials[materialIndex];
	} 
	
	void Update() 
	{
		float velocity = 100;
		Vector2 offset = Vector2.zero;
		Vector2 textureScale = materialToShift.mainTextureScale;
		
		// Shift offset according to velocity
		if ( smooth )
		{
			offset = shift * (velocity / dt);
		}
		else
		{
			int offset_frames = Mathf.FloorToInt(velocity / dt);
			offset = shift * offset_frames;	
		}
		
		materialToShift.mainTextureOffset = new Vector2((textureScale.x > 0) ? SBSMath.Frac(offset.x) : 0.0f, 
		                                                (textureScale.y > 0) ? SBSMath.Frac(offset.y) : 0.0f);
	}
}
