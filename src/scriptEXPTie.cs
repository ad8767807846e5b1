/*
 * Coroutine Start spawns an explosion with its sound where the object stands, keeps the object
 * five more seconds, then destroys it.
 */
using System.Collections;
using UnityEngine;

[ System.Serializable  ]
public class scriptEXPTie : UnityEngine.MonoBehaviour {
    public Transform Explosion;
    public AudioClip ExplosionAudio;
    
    
    public IEnumerator  Start (){
        Instantiate(Explosion, transform.position, transform.rotation);
        AudioSource.PlayClipAtPoint(ExplosionAudio, transform.position);
        yield return new WaitForSeconds(5);
        Destroy(gameObject);
    }
    
    public void Main (){
    }
}
