/*
 * Spawns an explosion with sound and gives every rigidbody within radius an impulse. After three
 * seconds it swaps in the exploded model and removes itself.
 */
using UnityEngine;
using System.Collections;

public class scriptOCTieForce : MonoBehaviour
{
	public	float		radius = 25.0f;
	public	float		power = 20.0F;
	public	Transform	explodedTie;
	public	Transform	Explosion;
	public	AudioClip	ExplosionAudio;
	
	//current heading
	private	float currentHeading;
	private	Vector3 explosionPos;
	// Use this for initialization
	public IEnumerator Start ()
	{
	Instantiate(Explosion, transform.position, transform.rotation);
	//play sound
	AudioSource.PlayClipAtPoint( ExplosionAudio, transform.position );
	
	// get the current heading
	currentHeading = transform.eulerAngles.y;
	
	explosionPos = transform.position;
	// Every collider inside the sphere (radius 25 by default) is pushed along this object's
	// forward direction rather than away from the center, so each body gets the same push.
	Collider[] colliders = Physics.OverlapSphere (explosionPos, radius);
	   foreach (Collider hit in colliders) {
	       if (!hit)
	           continue;
			// Colliders with no rigidbody are skipped because they cannot take a force.
			if (hit.rigidbody)
				hit.rigidbody.AddForce(transform.forward*power, ForceMode.Impulse);
	   }
	   
		yield return new WaitForSeconds(3);

		Instantiate(explodedTie, transform.position, transform.rotation);
		Destroy (gameObject);
	}
}
