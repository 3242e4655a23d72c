/*
 * Draws an editor gizmo for a spawn point: a red arrow along the forward direction and a red 2×1×4
 * box, both placed one unit behind the transform.
 */
using UnityEngine;

public class SpawnPoint : MonoBehaviour
{
	protected virtual void OnDrawGizmos()
	{
		DebugExtension.DrawArrow(transform.position - transform.forward, transform.rotation * Vector3.forward, Color.red);

		Matrix4x4 cubeTransform = Matrix4x4.TRS(transform.position - transform.forward , transform.rotation, Vector3.one);
		DebugExtension.DebugLocalCube(cubeTransform, new Vector3(2,1,4), Color.red);
	}
}
