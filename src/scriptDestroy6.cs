/*
 * Removes its object six seconds after the object starts.
 */
using UnityEngine;

[ System.Serializable  ]
public class scriptDestroy6 : UnityEngine.MonoBehaviour {
    
    public void Start (){
        Destroy(gameObject, 6);
    }
    
    public void Main (){
    }
}
