/*
 * Each GUI pass draws a fixed "Shield:" label in the top-left corner; Update does nothing.
 */
using UnityEngine;

public class ShieldHud : MonoBehaviour {


public virtual void Update() {
}
public virtual void OnGUI(){
			GUI.Label(new Rect(10,10,100,20),"Shield:");
			}
			}
