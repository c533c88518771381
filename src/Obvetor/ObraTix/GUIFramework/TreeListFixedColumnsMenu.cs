/*
 * Adds items to a TreeList's column-header context menu that let the user pin a column left or
 * right, unpin it, and optionally hide it. The constructor subscribes to PopupMenuShowing, and the
 * menu items are rebuilt each time a column menu opens. Each item's Tag carries the column, and
 * for pin items also the target style, so one shared handler per action reads the Tag and applies
 * it.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Obvetor.ObraTix.GUIFramework
{
	#region TreeListFixedColumnsMenu
	public class TreeListFixedColumnsMenu
	{
		ImageList imageList;
		bool addRemoveColumnOption;

		public TreeListFixedColumnsMenu(TreeList treeList, bool addRemoveColumnOption)
		{
			// The shared collection must hold at least three images, because indices 0, 1 and 2
			// are read for the None, Left and Right items.
			this.imageList = ObvetorForm.FixedColumnsIconCollection;
			this.addRemoveColumnOption = addRemoveColumnOption;
			treeList.PopupMenuShowing += new PopupMenuShowingEventHandler(TreeList_PopupMenuShowing);
		}

		void TreeList_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			if (e.Menu.MenuType == TreeListMenuType.Column)
			{
				TreeListColumnMenu menu = e.Menu as TreeListColumnMenu;

				// Without a column there is nothing to pin or hide, so no items are added.
				if (menu.Column != null)
				{
					if (addRemoveColumnOption)
						menu.Items.Add(CreateItem("Usuń kolumnę", menu.Column, null, true));

					menu.Items.Add(CreateCheckItem("Odklej", menu.Column, FixedStyle.None, imageList.Images[0], true));
					menu.Items.Add(CreateCheckItem("Przyklej do lewej", menu.Column, FixedStyle.Left, imageList.Images[1], false));
					menu.Items.Add(CreateCheckItem("Przyklej do prawej", menu.Column, FixedStyle.Right, imageList.Images[2], false));
				}
			}
		}

		DXMenuCheckItem CreateCheckItem(string caption, TreeListColumn column, FixedStyle style, Image image, bool beginGroup)
		{
			// The item is checked when the column's current Fixed value equals this item's style,
			// so one of the three is checked; a column fixed Left checks only the Left item.
			return new DXMenuCheckItem(caption, column.Fixed == style, image, new EventHandler(OnFixedClick))
			{
				BeginGroup = beginGroup,
				Tag = new MenuInfo(column, style)
			};
		}

		DXMenuItem CreateItem(string caption, TreeListColumn column, Image image, bool beginGroup)
		{
			return new DXMenuItem(caption, new EventHandler(OnRemoveClick), image)
			{
				BeginGroup = beginGroup,
				Tag = column
			};
		}

		void OnFixedClick(object sender, EventArgs e)
		{
			MenuInfo info = (sender as DXMenuItem).Tag as MenuInfo;

			if (info == null)
				return;

			info.Column.Fixed = info.Style;
		}

		void OnRemoveClick(object sender, EventArgs e)
		{
			TreeListColumn column = (sender as DXMenuItem).Tag as TreeListColumn;

			if (column == null)
				return;

			// Setting VisibleIndex to -1 as well takes the column out of the visible column order.
			column.Visible = false;
			column.VisibleIndex = -1;
		}

		#region MenuInfo
		/// <summary>
		/// Pairs a column with the FixedStyle that a click on its menu item assigns.
		/// </summary>
		class MenuInfo
		{
			FixedStyle style;
			TreeListColumn column;

			public MenuInfo(TreeListColumn column, FixedStyle style)
			{
				this.column = column;
				this.style = style;
			}

			public FixedStyle Style
			{
				get { return style; }
				set { style = value; }
			}
			public TreeListColumn Column
			{
				get { return column; }
				set { column = value; }
			}
		}
		#endregion MenuInfo
	}
	#endregion TreeListFixedColumnsMenu
}
