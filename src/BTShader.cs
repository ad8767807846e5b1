/*
 * ScriptableObject asset that holds a material and two flags for combining bump maps and baking
 * colours into vertices.
 */
using UnityEngine;

public class BTShader : ScriptableObject {
	public Material Material = null;
	public bool combineBump = false;
	public bool bakeColorsToVertex;
}
