/*
 * Component holding a mesh chunk's arrays and placement, filled one field at a time from a
 * BTDstruct through SetData.
 */
using UnityEngine;


using System;

[System.Serializable]
public class MeshChunk : MonoBehaviour {
	public int[] tris;
	public Vector3[] verts;
	public Color[] cols;
	public int idxStart;
	public Vector2[] UVs;
	public Transform parent;
	public Vector3 position;
	public Quaternion rotation;
	
	public BTDstruct BTDdata;
	
	public virtual void Awake () {
	}
	
	public virtual void SetData (BTDstruct btd) {
		// The arrays are assigned by reference, so the chunk shares them with whoever built the
		// struct passed in.
		tris = btd.tris;
		verts = btd.verts;
		cols = btd.cols;
		idxStart = btd.idxStart;
		UVs = btd.UVs;
		parent = btd.parent;
		position = btd.position;
		rotation = btd.rotation;
	}
	
	public virtual void GoToParent (){
	}
}
