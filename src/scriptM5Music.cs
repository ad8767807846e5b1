/*
 * Gives other code a public Destroy call that removes the whole object this script sits on.
 */
using UnityEngine;

public class scriptM5Music : MonoBehaviour
{
	public void Destroy () 
	{
		Destroy (gameObject);
	}
}
