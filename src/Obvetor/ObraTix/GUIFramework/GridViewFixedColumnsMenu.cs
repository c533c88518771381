/*
 * Adds three check items to a grid view's column header menu that unfix a column or fix it to the
 * left or right edge. The constructor subscribes to PopupMenuShowing. When a menu opens, each item
 * is created with a MenuInfo tag naming its column and target style. OnFixedClick reads that tag
 * and applies the style.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Menu;

namespace Obvetor.ObraTix.GUIFramework
{
    public class GridViewFixedColumnsMenu
    {
        private ImageList imageList;

        public GridViewFixedColumnsMenu(GridView gridView)
        {
            // The handler below uses images 0, 1 and 2 from this collection, so it must hold at
            // least three.
            this.imageList = ObvetorForm.FixedColumnsIconCollection;

            gridView.PopupMenuShowing += this.GridView_PopupMenuShowing;
        }

        /// <summary>
        /// Dodaje opcje do rozwijającego się paska menu grida.
        /// Pozwala na zablokowanie/odblokowanie kolumny po lewej/prawej stronie grida.
        /// </summary>
        /// <param name="sender">Obiekt wywołujący zdarzenie otwarcia menu.</param>
        /// <param name="e">Parametr zawierający informacje o otwieranym menu.</param>
        private void GridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Only column header menus get the items, and only when the menu belongs to a specific
            // column.
            if (e.MenuType == GridMenuType.Column)
            {
                var menu = e.Menu as GridViewColumnMenu;
                if (menu.Column != null)
                {
                    // The first item sets BeginGroup to separate the new options from the existing
                    // ones.
                    menu.Items.Add(this.CreateCheckItem("Odklej", menu.Column, FixedStyle.None, this.imageList.Images[0], true));
                    menu.Items.Add(this.CreateCheckItem("Przyklej do lewej", menu.Column, FixedStyle.Left, this.imageList.Images[1], false));
                    menu.Items.Add(this.CreateCheckItem("Przyklej do prawej", menu.Column, FixedStyle.Right, this.imageList.Images[2], false));
                }
            }
        }

        private DXMenuCheckItem CreateCheckItem(string caption, GridColumn column, FixedStyle style, Image image, bool beginGroup)
        {
            // The item starts checked when the column's current Fixed value equals this item's
            // style, so exactly one of the three appears checked.
            return new DXMenuCheckItem(caption, column.Fixed == style, image, this.OnFixedClick) { BeginGroup = beginGroup, Tag = new MenuInfo(column, style) };
        }

        /// <summary>
        /// Zmienia właściwości obiektu w zależności do wybranej opcji w rozwijającym się pasku menu.
        /// </summary>
        /// <param name="sender">Obiekt opcji paska w który kliknięto.</param>
        /// <param name="e"></param>
        private void OnFixedClick(object sender, EventArgs e)
        {
            MenuInfo info = (sender as DXMenuItem).Tag as MenuInfo;
            if (info == null)
            {
                return;
            }

            // For a banded column, the style is set on the top-level band that contains it, which
            // moves the whole band with its columns instead of the single column.
            if (info.Column is BandedGridColumn)
            {
                (info.Column as BandedGridColumn).OwnerBand.RootBand.Fixed = info.Style;
                return;
            }

            info.Column.Fixed = info.Style;
        }

        /// <summary>
        /// Pairs a column with the style its menu item applies, carried in the item's Tag.
        /// </summary>
        private class MenuInfo
        {
            private FixedStyle style;
            private GridColumn column;

            public MenuInfo(GridColumn column, FixedStyle style)
            {
                this.column = column;
                this.style = style;
            }

            public FixedStyle Style
            {
                get { return style; }
                set { style = value; }
            }

            public GridColumn Column
            {
                get { return column; }
                set { column = value; }
            }
        }
    }
}
