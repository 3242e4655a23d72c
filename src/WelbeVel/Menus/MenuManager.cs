using UnityEngine;

namespace WelbeVel.Menus
{
	public class MenuManager : Singleton<MenuManager>
	{
		[System.Serializable]
		public class MenuEntry
		{
			public GameObject menu;
		}

		public MenuEntry[] menus;

		[HideInInspector]
		public MenuEntry currentMenu;

		/// <summary>
		/// Shows the menu at index. closeCurrent hides the menu open now; a popup does not become the
		/// open menu.
		/// </summary>
		public MenuEntry OpenMenu(int index, bool closeCurrent, bool popup)
		{
			if (closeCurrent && currentMenu != null)
			{
				currentMenu.menu.SetActive(false);
			}
			menus[index].menu.SetActive(true);
			if (!popup)
			{
				currentMenu = menus[index];
			}
			return menus[index];
		}
	}
}
