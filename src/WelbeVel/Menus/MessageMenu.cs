using UnityEngine;
using UnityEngine.UI;

namespace WelbeVel.Menus
{
	public class MessageMenu : MonoBehaviour
	{
		public Text text;

		public string message
		{
			set { text.text = value; }
		}
	}
}
