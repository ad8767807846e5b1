/*
 * Serializable bundle of mesh arrays, a start index and the placement (parent, position, rotation)
 * used to rebuild a mesh piece.
 */
using UnityEngine;

[System.Serializable]
public struct BTDstruct{
	public int[] tris;
	public Vector3[] verts;
	public Color[] cols;
	public int idxStart;
	public Vector2[] UVs;
	public Transform parent;
	public Vector3 position;
	public Quaternion rotation;
}
