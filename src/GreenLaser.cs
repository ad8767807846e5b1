/*
 * Moves the player's laser forward and destroys it after a lifetime. It is also destroyed on
 * touching a DStarSurface or Ywing object, or an Xwing while the current level's X-wing script
 * reports the player alive.
 */
using UnityEngine;

public class GreenLaser : MonoBehaviour {
/*This script moves the Green laser of our Player forward and is responsable for destroying it.*/
public float greenlaserAliveTime = 4.0f;
public bool playerAlive = true;
private Transform ILaserTransform;
public virtual void Awake(){ ILaserTransform = transform;}
public virtual void Update(){
// Travels 80 units per second along local z.
ILaserTransform.Translate(0,0, 80 * Time.deltaTime);
  	Destroy(gameObject, greenlaserAliveTime); 
   }

public virtual void OnTriggerEnter (Collider other){
		if(other.gameObject.tag == "Xwing")
		{
		// Level4 and Level5 both read the static flag from scriptXwingTrench, and any other level
		// reads it from scriptXwingOpen.
		if(Application.loadedLevelName=="Level4")
         playerAlive = scriptXwingTrench.playerAlive;
         else if (Application.loadedLevelName=="Level5")
      playerAlive = scriptXwingTrench.playerAlive;
        else	playerAlive = scriptXwingOpen.playerAlive;
		if(playerAlive == true)
		Destroy(gameObject);
		}
		if(other.gameObject.tag == "DStarSurface")
		Destroy(gameObject);
		if(other.gameObject.tag == "Ywing")
		Destroy(gameObject);
		}
		}
