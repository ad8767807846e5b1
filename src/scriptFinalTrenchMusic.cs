/*
 * Declares a component whose only member is an empty Main method.
 */
using UnityEngine;

[ System.Serializable  ]
public class scriptFinalTrenchMusic : UnityEngine.MonoBehaviour {
    
    public void Main (){
    }
}
