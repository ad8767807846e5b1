/*
 * Turret that is destroyed on contact with an object tagged Xwing, or on its second hit from one
 * tagged RedLasers. Either way it spawns the wreck at the socket, adds 100 to SceneManager.score
 * and adds one to SceneManager.turrets.
 */
using UnityEngine;

[ System.Serializable  ]
public class scriptDSTurret : UnityEngine.MonoBehaviour {
    public Transform TurboLaserExpSocket;
    public Transform destroyedTurret;
    private bool exploding;
    private int Life = 2;
    
    public void OnTriggerEnter ( Collider other  ){
        if (other.gameObject.tag == "Xwing" && !exploding && destroyedTurret) {
            // Set before Destroy, which takes effect only at frame end, so further contacts in the
            // same frame are not scored again.
            exploding = true;
            Instantiate(destroyedTurret, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
            SceneManager.score += 100;
            SceneManager.turrets++;
            Destroy(gameObject);
        }
        if (other.gameObject.tag == "RedLasers" && !exploding) {
            Life--;
            if (Life <= 0) {
                exploding = true;
                Instantiate(destroyedTurret, TurboLaserExpSocket.position, TurboLaserExpSocket.rotation);
                SceneManager.score += 100;
                SceneManager.turrets++;
                Destroy(gameObject);
            }
        }
    }
    
    public void Main (){
    }
}
