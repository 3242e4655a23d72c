/*
 * Draws editor gizmos for a truck spawn point. A red arrow sits 13 units back and a green arrow 1
 * unit back, both raised one unit. A red 2×1×24 box, also raised one unit, is centered 12 units
 * behind the transform along its forward axis.
 */
using UnityEngine;

public class TruckSpawnPoint : MonoBehaviour
{
	protected virtual void OnDrawGizmos()
	{
		DebugExtension.DrawArrow(transform.position - transform.forward * 13 + transform.up, transform.rotation * Vector3.forward, Color.red);
		DebugExtension.DrawArrow(transform.position - transform.forward + transform.up , transform.rotation * Vector3.forward, Color.green);

		Matrix4x4 cubeTransform = Matrix4x4.TRS(transform.position - transform.forward * 12 + transform.up , transform.rotation, Vector3.one);
		DebugExtension.DebugLocalCube(cubeTransform, new Vector3(2,1,24), Color.red);
	}
}
