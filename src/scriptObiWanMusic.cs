/*
 * Waits 21 seconds, spawns the FinalTrenchMusic object at this position, and removes itself one
 * second later.
 */
using UnityEngine;
using System.Collections;

public class scriptObiWanMusic : MonoBehaviour
{
	public	Transform	FinalTrenchMusic;

	// Use this for initialization
	public IEnumerator Start ()
	{
		yield return new WaitForSeconds (21);
      	Instantiate (FinalTrenchMusic, transform.position, transform.rotation);
      	yield return new WaitForSeconds (1);
		Destroy (gameObject);
	}
}
