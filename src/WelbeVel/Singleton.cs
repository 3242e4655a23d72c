using UnityEngine;

namespace WelbeVel
{
	/// <summary>
	/// The last instance to wake is the one that instance points at.
	/// </summary>
	public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
	{
		public static T instance;

		protected virtual void Awake()
		{
			instance = this as T;
		}
	}
}
