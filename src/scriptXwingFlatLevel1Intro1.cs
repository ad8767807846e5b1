/*
 * Moves its object steadily up its local y axis at 2.5 units per second.
 */
using UnityEngine;

public class scriptXwingFlatLevel1Intro1 : MonoBehaviour {

	public void Start () {
	
	
	}
	
	public void Update () {
	
	transform.Translate(0, 2.5f * Time.deltaTime, 0);

}
}
