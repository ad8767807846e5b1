/*
 * Enemy laser bolt that flies forward at 160 units a second and is removed after
 * greenlaserAliveTime seconds, 320 units at the default 2. It is also removed on hitting a
 * deflection tower, a trench bar, or the player's ship while the ship is alive.
 */
using UnityEngine;

[ System.Serializable  ]
public class scriptGreenTurboLaser : UnityEngine.MonoBehaviour {
    public float greenlaserAliveTime = 2.0f;
    public bool playerAlive = true;
    private Transform TLaserTransform;
    
    public void Awake (){
        TLaserTransform = transform;
    }
    
    public void Update (){
        TLaserTransform.Translate(0, 0, 160 * Time.deltaTime);
        Destroy(gameObject, greenlaserAliveTime);
    }
    
    public void OnTriggerEnter ( Collider other  ){
        if (other.gameObject.tag == "Xwing") {
            // Level4 and Level5 read the trench ship's alive flag and other scenes read the
            // open-space ship's, so after the player dies the bolt passes through.
            if (Application.loadedLevelName == "Level4") {
                playerAlive = scriptXwingTrench.playerAlive;
            } else if(Application.loadedLevelName == "Level5") {
                playerAlive = scriptXwingTrench.playerAlive;
            } else {
                playerAlive = scriptXwingOpen.playerAlive;
            }
            if (playerAlive) Destroy(gameObject);
        }
        if (other.gameObject.tag == "DeflectionTower") Destroy(gameObject);
        if (other.gameObject.tag == "TrenchBar") Destroy(gameObject);
    }
    
    public void Main (){
    }
}
