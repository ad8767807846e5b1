/*
 * Moves its object steadily along its local z axis at 2.5 units per second.
 */
using UnityEngine;

public class scriptXwingLevel1Intro : MonoBehaviour {

	
	
	
	public void Update () {
	
	transform.Translate(0, 0, 2.5f * Time.deltaTime);

}
}
