using UnityEngine;
 
/// <summary>
/// custom uses mapCenterCustom as given; every other value derives the center from screen size.
/// </summary>
public enum radarLocationValues { topLeft , topCenter , topRight , middleLeft , middleCenter , middleRight, bottomLeft, bottomCenter , bottomRight , custom };

[System.Serializable]
 [ExecuteInEditMode]
 public class Radar : MonoBehaviour
 {
     public Texture blip;
     public Texture blipChasing;//Enemy is chasing
     public Texture radarBG;//Background of radar
     public Transform centerObject;//Usually the player
     public float mapScale = 0.3f; //Higher value = zoom out & lower = zoom in    
     public int mapSizePercent = 15; //Percentage of map size from screen width
     public bool checkAIscript = true;
     public string enemyTag = "Enemy";//Tag name to search for when we want to draw blips
     public radarLocationValues radarLocation = radarLocationValues.bottomLeft;
     float mapWidth;
     float mapHeight;
     /// <summary>
     /// Set by setMapLocation, called from Start; call it again after changing radarLocation or
     /// screen size.
     /// </summary>
     Vector2 mapCenter;//Map center can be changed during runtime
    public Vector2 mapCenterCustom; //Map center if we choose custom from inspector
     public void Start()
     {
         setMapLocation();
     }
     /// <summary>
     /// ExecuteInEditMode makes this draw in the editor too, so centerObject must be assigned there
     /// as well.
     /// </summary>
     public void OnGUI()
     {
         
         float mapXpos = centerObject.transform.position.x * mapScale;
         float mapZpos = centerObject.transform.position.z * mapScale;
        GUI.DrawTexture(new Rect(mapCenter.x - mapWidth / 2, mapCenter.y - mapHeight / 2, mapWidth, mapHeight), radarBG);
     
         DrawBlipsForEnemies();
     }
     public void drawBlip(GameObject go, Texture aTexture)
     {
         Vector3 center = centerObject.position;//Player position
         Vector3 enemyPos = go.transform.position;//go is our gameobject we pass for drawing blips. position stored
         float distance = Vector3.Distance(center, enemyPos);//distance between our player and this gameobject
         float deltaX = center.x - enemyPos.x;
         float deltaZ = center.z - enemyPos.z;
         // Enemy 10 units along +Z from an unrotated player: Atan2(0,-10) is 180, minus 270 gives
         // -90, so x is 0 and z is -10, drawn straight above the center because GUI y grows
         // downward.
         float angleToRotate = Mathf.Atan2(deltaX, deltaZ) * 180 / Mathf.PI - 270 - centerObject.eulerAngles.y;//Rotate blip only arround to player
         float x = distance * Mathf.Cos(angleToRotate * Mathf.Deg2Rad);
         float z = distance * Mathf.Sin(angleToRotate * Mathf.Deg2Rad);
         x *= mapScale;
         z *= mapScale;
         // Cutoff is half the radar width in world units: 200 px wide at mapScale 0.3 shows
         // enemies within about 333 units.
         if (distance > mapWidth * 0.5f / mapScale) //if blip is outside of our map range then dont draw it
             return;
        // The offset point is the blip's top-left corner, so the 4x4 square extends right and down
        // from it.
        GUI.DrawTexture(new Rect(mapCenter.x + x, mapCenter.y + z, 4, 4), aTexture);//Draw blip
     }
     public void DrawBlipsForEnemies()
     {
         GameObject[] enemies = GameObject.FindGameObjectsWithTag(enemyTag);
        Texture t;
         foreach (var enemy in enemies)
         {
            t = blip;
            if (checkAIscript)//If we want to use an enemy AI for checking when enemy is chasing to draw different blips
            {
                // With checkAIscript on, every object carrying enemyTag needs an EnemyAI
                // component.
                var enemyAI = (EnemyAI)enemy.GetComponent("EnemyAI");

                if (enemyAI.isChasing)//This is a bool value
                    t = blipChasing;
            }
             drawBlip(enemy, t);//We call our function for drawing blips for each enemy (given enemytag)
         }
     }
     public void setMapLocation()
     {
        // Square radar sized from screen width: 1920 px at 15 percent gives 288 px per side.
        mapWidth = (Screen.width * mapSizePercent)/100f ;
         mapHeight = mapWidth;
         if(radarLocation==radarLocationValues.topLeft)
             mapCenter = new Vector2(mapWidth / 2, mapHeight / 2);
         else if(radarLocation == radarLocationValues.topCenter)
             mapCenter = new Vector2(Screen.width/2, mapHeight / 2);
         else if(radarLocation == radarLocationValues.topRight)
             mapCenter = new Vector2(Screen.width - mapWidth / 2, mapHeight / 2);
         else if(radarLocation == radarLocationValues.middleLeft)
             mapCenter = new Vector2(mapWidth / 2, Screen.height/2);
         else if(radarLocation == radarLocationValues.middleCenter)
             mapCenter = new Vector2(Screen.width/2, Screen.height/2);
         else if(radarLocation == radarLocationValues.middleRight)
             mapCenter = new Vector2(Screen.width - mapWidth / 2, Screen.height / 2);
         else if(radarLocation == radarLocationValues.bottomLeft)
             mapCenter = new Vector2(mapWidth / 2, (Screen.height - mapHeight / 2));
         else if(radarLocation == radarLocationValues.bottomCenter)
             mapCenter = new Vector2(Screen.width / 2, (Screen.height - mapHeight / 2));
         else if(radarLocation == radarLocationValues.bottomRight)
             mapCenter = new Vector2((Screen.width - mapWidth / 2), (Screen.height - mapHeight / 2));
         else if(radarLocation == radarLocationValues.custom)
             mapCenter = mapCenterCustom;
     }
 }
