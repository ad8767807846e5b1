/*
 * Each frame measures the distance to the first Player-tagged object and sets isChasing when that
 * distance is below seeDistance.
 */
using UnityEngine;

public class EnemyAI : MonoBehaviour {
    public bool isChasing = false;
    public float seeDistance = 50.0f;

  public EnemyAI(){
	seeDistance = 50;
	}
	
    public virtual void Start () {
	}
	
	public virtual void Update () {
		GameObject[] playerArray; 
        // At least one Player-tagged object must exist, or indexing the empty array throws.
        playerArray = GameObject.FindGameObjectsWithTag("Player"); 

        GameObject player = playerArray[0];  // Must be revised for Multiplayer, for now just return first player

     		float dist = Vector3.Distance(player.transform.position, transform.position);
     
        if (dist < seeDistance){
            isChasing = true;
        }else {
            isChasing = false;
        }
	}
}
