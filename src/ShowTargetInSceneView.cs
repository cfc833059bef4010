/*
 * Marks this object's position in the editor with a larger, blue, fifteen-unit gizmo cube.
 */
using UnityEngine;

public class ShowTargetInSceneView : MonoBehaviour {

	void OnDrawGizmos ()
    {
        Gizmos.color = Color.blue;
        Gizmos.DrawCube(transform.position, new Vector3(15f, 15f, 15f));
    }
}
