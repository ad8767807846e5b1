/*
 * Keeps this object alive when a new scene is loaded.
 */
using UnityEngine;

[ System.Serializable  ]
public class scriptDontDestroy : UnityEngine.MonoBehaviour {
    
    public void Awake (){
        DontDestroyOnLoad(transform.gameObject);
    }
    
    public void Main (){
    }
}
