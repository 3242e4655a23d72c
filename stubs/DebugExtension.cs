// Replacement for DebugExtension, the gizmo-drawing helper that the spawn points and park spots call:
// arrows and boxes drawn as lines through Debug.DrawLine.
using UnityEngine;

public static class DebugExtension
{
	public static void DrawArrow(Vector3 position, Vector3 direction, Color color)
	{
		Vector3 tip = position + direction;
		Debug.DrawLine(position, tip, color);
		Debug.DrawLine(tip, tip + Quaternion.Euler(0, 150, 0) * direction * 0.25f, color);
		Debug.DrawLine(tip, tip + Quaternion.Euler(0, -150, 0) * direction * 0.25f, color);
	}

	/// <summary>
	/// The 12 edges of a box of the given size around center, placed by the matrix.
	/// </summary>
	public static void DebugLocalCube(Matrix4x4 transform, Vector3 size, Color color, Vector3 center = default(Vector3), float duration = 0, bool depthTest = true)
	{
		Vector3[] corners = new Vector3[8];
		for (int i = 0; i < 8; i++)
		{
			Vector3 corner = new Vector3(size.x * ((i & 1) - 0.5f), size.y * ((i >> 1 & 1) - 0.5f), size.z * ((i >> 2) - 0.5f));
			corners[i] = transform.MultiplyPoint3x4(center + corner);
		}
		for (int i = 0; i < 8; i++)
		{
			for (int axis = 1; axis < 8; axis <<= 1)
			{
				if ((i & axis) == 0)
				{
					Debug.DrawLine(corners[i], corners[i | axis], color, duration, depthTest);
				}
			}
		}
	}
}
