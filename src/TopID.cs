/*
 * Serialized record of an original-objects ID and its parent transform, attached to an object.
 */
using UnityEngine;

public class TopID : MonoBehaviour {
	[SerializeField]
	public int originalObjectsID;
	[SerializeField]
	public Transform parent;
}
