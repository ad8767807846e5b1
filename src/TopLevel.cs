/*
 * Component storing an original-objects ID and a parent transform as public fields.
 */
using UnityEngine;

public class TopLevel : MonoBehaviour {
	public int	 	originalObjectsID;
	public Transform	parentS;
}
