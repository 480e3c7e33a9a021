/*
 * Draws a square radar in the immediate-mode GUI, with one blip for each object tagged enemyTag,
 * placed around the Player-tagged object by its offset and heading. Start sizes and places the
 * radar once through setMapLocation. Each OnGUI pass while timeScale is exactly 1 looks up the
 * player, draws the background, then calls DrawBlipsForEnemies, which chooses a texture for each
 * enemy and passes it to drawBlip.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class Radar : MonoBehaviour {

	public Texture blip;
	public Texture blipChasing;
	public Texture radarBG;
	public Transform centerObject;
		
	public float mapScale = 0.3f;

	/// <summary>
	/// Radar side as a percent of screen width, and height equals width: at 1920 px wide and 15,
	/// the radar is 288 px square.
	/// </summary>
	public int mapSizePercent = 15;
	
	public bool checkAIscript = true;
	
	public string enemyTag = "Animal";
	
	public radarLocationValues radarLocation = radarLocationValues.bottomLeft;

	float mapWidth;
	float mapHeight;
	
	public Vector2 mapCenterCustom = new Vector2(100f,100f);
	
	Vector2 mapCenter ;
	
	public void Main () {}
	public void Start () {
		setMapLocation();
	}
	
	public void OnGUI (){
		
		if(Time.timeScale == 1){
			centerObject = GameObject.FindGameObjectWithTag("Player").transform;
			
			print(0.0625f*Screen.width);
			GUI.DrawTexture(
				new Rect(
					mapCenter.x - mapWidth/2, 
					mapCenter.y - mapHeight/2,
					mapWidth, 
					mapHeight
				)
			, radarBG);
		}
		if(Time.timeScale == 1) DrawBlipsForEnemies();
	}
	
	
	public void drawBlip(GameObject go, Texture aTexture){
	
		// vector from me to target
		var self  = centerObject.position;
		var target = go.transform.position;
		
		#region vector calculations
		
		var distance = Vector3.Distance(self,target);
		var vectorX = self.x - target.x;
		var vectorZ = self.z - target.z;

		// Subtracts a fixed 270 degrees and the center object's yaw from the bearing, so the blips
		// turn with the player's heading.
		var angle = Mathf.Atan2(vectorX,vectorZ) * Mathf.Rad2Deg -270-centerObject.eulerAngles.y;

		float cosTemp = distance * Mathf.Cos(angle * Mathf.Deg2Rad);
		float sinTemp = distance * Mathf.Sin(angle * Mathf.Deg2Rad);

		cosTemp *= mapScale;
		sinTemp *= mapScale;
		

		#endregion		
		
		

		// The cutoff is in world units, half the radar width divided by mapScale: 288 px at 0.3
		// gives 480 units. The distance here is full 3D, but the blip offset uses only x and z.
		if(distance > mapWidth * 0.5f/mapScale){
			//here don't draw the blip, the enemy is outside the radar
		}
		else{
			
			// Each blip is a square 1/48 of the screen width, shifted back by half its size so
			// that it centers on its point.
			GUI.DrawTexture(
			new Rect(
			mapCenter.x + cosTemp -0.0104166666f*Screen.width, 
			mapCenter.y + sinTemp -0.0104166666f*Screen.width, 
			0.0208333333f*Screen.width, 
			0.0208333333f*Screen.width
			)
			, aTexture);
		}
	}
	
	public void DrawBlipsForEnemies(){
		
		GameObject[] enemyArray;
		enemyArray = GameObject.FindGameObjectsWithTag(enemyTag);
		
		Texture blipTemp;
		
		foreach(GameObject go in enemyArray){
			blipTemp = blip;
		
			// The enemy's EnemyAI isChasing flag selects blipChasing instead of blip.
			if(checkAIscript){	
				EnemyAI tempai = (EnemyAI) go.GetComponent("EnemyAI");
				if(tempai.isChasing) blipTemp = blipChasing;
			}
			
			drawBlip(go,blipTemp);
		}
	}

	/// <summary>
	/// The size and center are fixed when this runs. If the screen size changes later, they stay as
	/// they were until it is called again.
	/// </summary>
	public void setMapLocation(){
		mapWidth = Screen.width * mapSizePercent / 100f;
		mapHeight = mapWidth;
		
		if(radarLocation == radarLocationValues.topLeft){
			mapCenter = new Vector2(mapWidth/2, mapHeight/2);			              
		}
		else if(radarLocation == radarLocationValues.topCenter){
			mapCenter = new Vector2(Screen.width/2, mapHeight/2);
		}
		else if(radarLocation == radarLocationValues.topRight){
			mapCenter = new Vector2(Screen.width - mapWidth/2, mapHeight/2);
		}	
		else if(radarLocation == radarLocationValues.middleLeft){	
			// middleLeft sits 0.6 of the radar width in from the edge and at 45% of the height,
			// not flush against the edge.
			mapCenter = new Vector2(mapWidth*.6f, Screen.height*.45f);
		}
		else if(radarLocation == radarLocationValues.middleCenter){
			mapCenter = new Vector2(Screen.width/2, Screen.height/2);
		}
		else if(radarLocation == radarLocationValues.middleRight){
			mapCenter = new Vector2(Screen.width - mapWidth/2, Screen.height/2);
		}		
		else if(radarLocation == radarLocationValues.bottomLeft){	
			mapCenter = new Vector2(mapWidth/2, Screen.height - mapHeight/2);
		}
		else if(radarLocation == radarLocationValues.bottomCenter){
			mapCenter = new Vector2(Screen.width/2, Screen.height - mapHeight/2);
		}
		else if(radarLocation == radarLocationValues.bottomRight){
			mapCenter = new Vector2(Screen.width - mapWidth/2, Screen.height - mapHeight/2);
		}	
		else if(radarLocation == radarLocationValues.custom){
			mapCenter = mapCenterCustom;
		}	
	}
}
