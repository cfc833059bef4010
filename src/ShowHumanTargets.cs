/*
 * Marks this object's position in the editor with a red five-unit gizmo cube.
 */
using UnityEngine;

public class ShowHumanTargets : MonoBehaviour {

	void OnDrawGizmos ()
    {
        Gizmos.color = Color.red;
        Gizmos.DrawCube(transform.position, new Vector3(5f, 5f, 5f));
    }
}
