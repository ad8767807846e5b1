/*
 * Draws a text field of at most five characters on each GUI pass and saves its contents under the
 * PlayerPrefs key NAME.
 */
using UnityEngine;

[ System.Serializable  ]
public class scriptEnterName : UnityEngine.MonoBehaviour {
    public static string entName = string.Empty;
    
    public void OnGUI (){
        entName = GUI.TextField(new Rect(Screen.width / 2 - 25, 80, 200, 45), entName, 5);
        PlayerPrefs.SetString("NAME", entName);
    }
    
    public void Main (){
    }
}
