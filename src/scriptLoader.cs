/*
 * Activates each listed object along with all its children, then loads Level1 one second later.
 */
using UnityEngine;
using System.Collections;

public class scriptLoader : MonoBehaviour
{
	public GameObject[]	tbObjects;


	// Use this for initialization
	public IEnumerator Start ()
	{

		int ctr = 0;
		// With an empty array, nothing is activated and the script goes straight to the wait.
		while(ctr < tbObjects.Length)
		{	
			tbObjects[ctr].SetActiveRecursively(true);
			ctr++;
		}

		yield return new WaitForSeconds(1);
		Application.LoadLevel("Level1");
	}

	public void Update()
	{
	}
}
