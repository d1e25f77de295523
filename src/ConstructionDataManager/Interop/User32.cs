using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace ConstructionDataManager.Interop
{
	/// <summary>
	/// The list-view helpers and the beep the program uses. They work through the ListView's own
	/// hit test and sub-item bounds and a system sound, so that they need no platform library.
	/// </summary>
	public class User32
	{
		public const int LVIR_BOUNDS = 0;
		public const int LVIR_ICON = 1;
		public const int LVIR_LABEL = 2;

		public struct LVHITTESTINFO
		{
			public WinUser.POINT pt;
			public int flags;
			public int iItem;
			public int iSubItem;
		}

		/// <summary>
		/// Returns the index of the row under pt (-1 for none) and sets iItem and iSubItem.
		/// </summary>
		public static int ListView_SubItemHitTest(IntPtr hwnd, ref LVHITTESTINFO info)
		{
			ListView listView = (ListView)Control.FromHandle(hwnd);
			ListViewHitTestInfo hit = listView.HitTest(info.pt.x, info.pt.y);
			info.iItem = hit.Item == null ? -1 : hit.Item.Index;
			info.iSubItem = hit.Item == null ? -1 : hit.Item.SubItems.IndexOf(hit.SubItem);
			if (info.iSubItem < 0)
				info.iSubItem = 0;
			return info.iItem;
		}

		/// <summary>
		/// Fills rc with the bounds of the given cell. Column 0 as label gives only the first
		/// column's width, not the whole row.
		/// </summary>
		public static bool ListView_GetSubItemRect(IntPtr hwnd, int item, int subItem, int code, ref WinUser.RECT rc)
		{
			ListView listView = (ListView)Control.FromHandle(hwnd);
			if (item < 0 || item >= listView.Items.Count)
				return false;
			Rectangle bounds = listView.Items[item].SubItems[subItem].Bounds;
			if (subItem == 0 && code == LVIR_LABEL && listView.Columns.Count > 0)
				bounds.Width = listView.Columns[0].Width;
			rc.left = bounds.Left;
			rc.top = bounds.Top;
			rc.right = bounds.Right;
			rc.bottom = bounds.Bottom;
			return true;
		}

		public static bool MessageBeep(uint type)
		{
			SystemSounds.Beep.Play();
			return true;
		}
	}
}
