/*
 * Coroutine Start keeps the object for three seconds, then destroys it.
 */
using System.Collections;
using UnityEngine;

[ System.Serializable  ]
public class scriptEXPXwing : UnityEngine.MonoBehaviour {
    
    public IEnumerator  Start (){
        yield return new WaitForSeconds(3);
        Destroy(gameObject);
    }
    
    public void Main (){
    }
}
