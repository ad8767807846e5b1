/*
 * Waits seven seconds in a coroutine Start, then destroys its own object.
 */
using UnityEngine;
using System.Collections;

public class ScriptEXPDTower : MonoBehaviour {

     public virtual IEnumerator Start() {

		yield return new WaitForSeconds(7);
		Destroy(gameObject);

	}
}
