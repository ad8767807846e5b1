/*
 * Shows 1 / smoothDeltaTime in the GUIText with one decimal, so a delta of 0.016 s reads 62.5.
 */
using UnityEngine;

[ System.Serializable  ]
public class scriptFPS : UnityEngine.MonoBehaviour {
    
    public void Update (){
        var fps = 1 / Time.smoothDeltaTime;
        guiText.text = fps.ToString("#,##0.0");
    }
    
    public void Main (){
    }
}
