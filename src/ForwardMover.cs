/*
 * Moves its object along its local forward axis at four units per second, scaled by frame time.
 */
using UnityEngine;

public class ForwardMover : MonoBehaviour {

	public virtual void Update (){	transform.Translate(Vector3.forward * Time.deltaTime * 4);
	}
}
