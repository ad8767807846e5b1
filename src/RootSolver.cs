/*
 * Empty MonoBehaviour with no members; it serves only as a component type.
 */
using UnityEngine;

public class RootSolver : MonoBehaviour {
}
