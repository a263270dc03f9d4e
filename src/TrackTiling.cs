using UnityEngine;

public class TrackTiling : MonoBehaviour {					//this code sets the track to a rainbow color and tiles it once the Crash setting is switched on
	
	public int uvAnimationTileX;							//Here we set how many columns and rows your texture contains to calculate the required width and height of each
	public float uvAnimationTileY = 1f; 					//image on the texture rather than hardcoding it
	public int framesPerSecond;								//this lets me select the rate at which the texture changes or scrolls
	public Material greenTrack;								//here we get the green track to have a variable associated with it
	public Material rainbowTrack;							//here we get the rainbow track to have a variable associated with it

	// Use this for initialization
	void Start () {
		renderer.material=greenTrack;						//this sets the track to green
		uvAnimationTileX=1;									//here we set the tilex and tiley so the code in the Update method doesn't freak out until needed
		uvAnimationTileY=.25f;
	}
	
	void Update () {
		// The flag is checked every frame, so the track becomes rainbow as soon as Crash is saved
		// as 1, and nothing here turns it back to green.
		if (PlayerPrefs.GetInt("Crash")==1) {				//this checks to see if the Crash setting is switched on
			renderer.material=rainbowTrack;					//here we set the tilex and tiley variables to match the number of tiles in the texture
			uvAnimationTileX = 6; 							//this texture is 1 row and 6 columns or 6 tiles
			uvAnimationTileY = 1;
			framesPerSecond = 12;
			int index = (int)(Time.time * framesPerSecond); //then I scroll across the tiles creating the effect of a rainbow track
        // Index is the index of the sprite we want
			index = (int)(index % (uvAnimationTileX * uvAnimationTileY));
			// Each tile is 1/6 of the width and the full height, for example tile 2 starts at x
			// 0.333.
			Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
        // Split into horizontal and vertical index
			int uIndex = index % uvAnimationTileX;
			int vIndex = index / uvAnimationTileX;
			// Offsets count up from the bottom of the texture, so rows are placed from the top
			// down; with one row vIndex is 0 and the y offset is 0.
			Vector2 offset = new Vector2(uIndex * size.x,1.0f-size.y - vIndex * size.y);
			renderer.sharedMaterial.SetTextureOffset ("_MainTex", offset);	//the shared material, as reading renderer.material would copy it every frame
			renderer.sharedMaterial.SetTextureScale  ("_MainTex", size);
		}
	}
}
