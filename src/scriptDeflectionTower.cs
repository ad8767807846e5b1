/*
 * Tower that absorbs 40 hits from objects tagged RedLasers, adding 30 to SceneManager.score on
 * each, 1200 in all. The fortieth hit calls DTowerKilled on the SceneManager found on
 * managerobject, spawns the wreck and destroys the tower.
 */
using UnityEngine;

[ System.Serializable  ]
public class scriptDeflectionTower : UnityEngine.MonoBehaviour {
    public Transform destroyedTower;
    public GameObject managerobject;
    private int DTowerLife = 40;
    
    public void OnTriggerEnter ( Collider other  ){
        if (other.gameObject.tag == "RedLasers") {
            DTowerLife--;
            var manager = (SceneManager)managerobject.GetComponent(typeof(SceneManager));
            SceneManager.score += 30;
            if (DTowerLife == 0) {
                manager.DTowerKilled();
                Instantiate(destroyedTower, transform.position, transform.rotation);
                Destroy(gameObject);
            }
        }
    }
    
    public void Main (){
    }
}
