/*
 * On start, applies an explosion force to every rigidbody within radius of this object, with an
 * upward modifier of 6.
 */
using UnityEngine;

public class ScriptEXP : MonoBehaviour{

		public float radius = 20.0f;
		public float power = 1600.0f;
		public virtual void Start(){
			Vector3 explosionPos = transform.position;
			Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
			foreach (Collider hit in colliders) {
				if (!hit)
					continue;
				if (hit.rigidbody)
					hit.rigidbody.AddExplosionForce(power, explosionPos, radius, 6.0f);
			}
		}
	}
