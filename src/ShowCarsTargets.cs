/*
 * Marks this object's position in the editor with a green five-unit gizmo cube.
 */
using UnityEngine;

public class ShowCarsTargets : MonoBehaviour {

	void OnDrawGizmos ()
    {
        Gizmos.color = Color.green;
        Gizmos.DrawCube(transform.position, new Vector3(5f, 5f, 5f));
    }
}
