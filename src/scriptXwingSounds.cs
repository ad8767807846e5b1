/*
 * Plays this object's AudioSource once, five seconds after the object starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptXwingSounds : MonoBehaviour
{
	public IEnumerator Start()
	{
		yield return new WaitForSeconds (5);
		audio.Play();
	
	}
}
