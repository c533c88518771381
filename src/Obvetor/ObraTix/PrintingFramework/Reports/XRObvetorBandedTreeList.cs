/*
 * Renders a BandedTreeList into a printable report panel as a single XRTable. SetData stores the
 * source and rebuilds the content at once. The last band panel supplies the column header row, and
 * the other band panels become grouping rows placed above it. The tree's nodes are then appended
 * as data rows. The header cells' Tags hold column positions that the data rows later read, so the
 * header must be built before the rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Obvetor.ObraTix.GUIFramework.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Obvetor.ObraTix.PrintingFramework.Reports
{
    /// <summary>
    /// Представляет табличную часть документа.
    /// </summary>
    public class XRObvetorBandedTreeList : XRPanel
    {
        /// <summary>
        /// The header colours are applied to both header and band cells, while the back and fore
        /// colours below apply to the table body.
        /// </summary>
        private Color headerBackColor = Color.LightGray;
        private Color headerForeColor = Color.Black;
        private Color backColor = Color.White;
        private Color foreColor = Color.Black;
        private Color borderColor = Color.DarkGray;
        /// <summary>
        /// Left padding per tree level; for example, a node at level 2 gets 20 * 2 + 2 = 42 on its
        /// first cell.
        /// </summary>
        private const int Indent = 20; // Отступ для вложенных элементов дерева

        /// <summary>
        /// Stays null until SetData assigns it, and DrawTreeList dereferences it without a check.
        /// </summary>
        private BandedTreeList sourceTree;

        /// <summary>
        /// Устанвливает источник данных.
        /// </summary>
        /// <param name="source">Ссылка на исходный таблицф с данными.</param>
        public void SetData(BandedTreeList source)
        {
            this.sourceTree = source;
            DrawTreeList();
        }

        #region Private methods
        /// <summary>
        /// Рисует табличную часть из данных, заданных ранее через метод SetData.
        /// </summary>
        private void DrawTreeList()
        {
            // Clearing first means a later SetData call replaces the old table instead of adding a
            // second one; with no band panels the panel stays empty.
            this.Controls.Clear();
            List<PanelControl> panels = sourceTree.GetBandPanelList();
            if (panels != null && panels.Count > 0)
            {
                #region Рисование внутренней таблицы
                XRTable table = new XRTable();
                table.SuspendLayout();
                // Row lines follow the tree's PrintHorzLines print option.
                table.Borders = sourceTree.TreeList.OptionsPrint.PrintHorzLines ? BorderSide.All : BorderSide.None;
                table.Padding = new PaddingInfo(2, 2, 2, 2);
                table.Font = sourceTree.TreeList.AppearancePrint.Row.Font;
                table.ForeColor = this.foreColor;
                table.BackColor = this.backColor;
                table.BorderColor = this.borderColor;

                table.LocationF = new PointF(0, 0);

                //Рисует шапку
                DrawHeader(panels[panels.Count - 1], table);
                //Рисуем строки
                DrawBands(panels, table);
                // This must run after DrawHeader and DrawBands, because DrawRows takes the table's
                // last row, which is still the header, as its column template.
                DrawRows(table);
                table.ResumeLayout();
                this.Controls.Add(table);
                #endregion

                //Корректируем размеры и позицию для отрисовываемого контрола
                this.LocationF = new PointF(0, this.LocationF.Y);
                // The panel takes the table's size; X is reset to 0 and the current Y is kept.
                this.SizeF = table.SizeF;
            }
        }

        /// <summary>
        /// Отрисовывает шапку таблицы.
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="table"></param>
        private void DrawHeader(PanelControl panel, XRTable table)
        {
            XRTableRow headerRow = new XRTableRow();

            List<SimpleButton> buttons = new List<SimpleButton>();
            foreach (System.Windows.Forms.Control control in panel.Controls)
            {
                if (control is SimpleButton)
                {
                    buttons.Add((SimpleButton)control);
                }
            }

            // Sorting makes the column order follow the buttons' Tags rather than their order in
            // Controls.
            buttons.Sort(CompareButtonsByTag);

            //Вожделенная общая ширина
            int width = 0;

            Int32 index = 0;
            foreach (SimpleButton button in buttons)
            {
                // Each cell is one unit wider than its button; buttons 100 and 80 wide give cells
                // of 101 and 81 and a table width of 182.
                int cellWidth = button.Width + 1;
                // The index is the button's position after sorting, not its Tag value, and is
                // stored in the cell's Tag, where AddRow reads it as the column identifier.
                AddHeaderCell(headerRow, cellWidth, button.Text, index++);
                width += cellWidth;
            }
            //set values
            table.Rows.Add(headerRow);
            // Table width is derived from the header row alone; band row widths are not summed.
            table.WidthF = width;
        }

        /// <summary>
        /// Отрисовка секции.
        /// </summary>
        /// <param name="panels"></param>
        /// <param name="table"></param>
        private void DrawBands(List<PanelControl> panels, XRTable table)
        {
            for (int i = 0; i < panels.Count - 1; i++)
            {
                XRTableRow rowBand = new XRTableRow();
                List<SimpleButton> buttons = new List<SimpleButton>();

                foreach (System.Windows.Forms.Control control in panels[i].Controls)
                {
                    if (control is SimpleButton)
                    {
                        buttons.Add((SimpleButton)control);
                    }
                }

                buttons.Sort(CompareButtonsByTag);

                for (int j = 0; j < buttons.Count; j++)
                {
                    SimpleButton button = buttons[j];
                    // Band cells get a null index, so they carry no column reference.
                    AddHeaderCell(rowBand, button.Width + 1, button.Text, null);
                }

                // Inserting at Count - 1 places each band row just before the header: panel 0
                // lands at 0, then panel 1 at 1 as the header shifts down, so bands keep panel
                // order and the header stays last.
                table.Rows.Insert(table.Rows.Count - 1, rowBand);
            }
        }

        /// <summary>
        /// Добавляет ячейку заголовка
        /// </summary>
        /// <param name="row">Строка заголовка.</param>
        /// <param name="width">ширина ячейки.</param>
        /// <param name="text">текст ячейки.</param>
        private void AddHeaderCell(XRTableRow row, Int32 width, string text, Int32? index)
        {
            XRTableCell cell = new XRTableCell();
            // Holds a boxed int for header cells or null for band cells.
            cell.Tag = index;
            cell.Borders = DevExpress.XtraPrinting.BorderSide.All;
            cell.BackColor = this.headerBackColor;
            cell.ForeColor = this.headerForeColor;
            cell.Text = text;
            cell.WidthF = width;
            row.Cells.Add(cell);
        }

        /// <summary>
        /// Добавляет скрытую ячейку.
        /// </summary>
        /// <param name="row">строка таблицы.</param>
        /// <param name="width">ширина ячейки.</param>
        private void AddHiddenCell(XRTableRow row, int width)
        {
            // A borderless blank cell that only takes up the given width.
            XRTableCell cell = new XRTableCell();
            cell.Borders = DevExpress.XtraPrinting.BorderSide.None;
            cell.Text = string.Empty;
            cell.WidthF = width;
            row.Cells.Add(cell);
        }

        /// <summary>
        /// Рисует строку таблицы.
        /// </summary>
        /// <param name="table">Таблица для рисования.</param>
        private void DrawRows(XRTable table)
        {
            // Each data row copies the cell widths and Tags of this header row.
            XRTableRow columnRow = table.Rows[table.Rows.Count - 1];
            try
            {
                // The finally block resumes layout even if the recursive row building throws.
                table.SuspendLayout();
                foreach (TreeListNode node in sourceTree.TreeList.Nodes)
                {
                    AddRow(node, table, columnRow, 0);
                }
            }
            finally
            {
                table.ResumeLayout();
            }
        }

        /// <summary>
        /// Builds one row per node with the header's cell widths, then recurses depth-first into
        /// children only when the node is expanded, so the print follows the tree's current
        /// expansion state.
        /// </summary>
        private void AddRow(TreeListNode node, XRTable table, XRTableRow columnRow, int level)
        {
            XRTableRow row = new XRTableRow();
            foreach (XRTableCell column in columnRow.Cells)
            {
                XRTableCell cell = new XRTableCell();
                cell.WidthF = column.WidthF;
                bool convertionSuccessful = false;
                var tag = column.Tag;
                // A Tag counts as a column reference only when it is non-null and its text is not
                // empty.
                if (tag != null && tag.ToString() != string.Empty)
                    convertionSuccessful = true;
                if (convertionSuccessful)
                {
                    // The Tag text is converted back to an int, and Convert.ToInt32 throws
                    // FormatException if the text is not numeric.
                    cell.Text = node.GetDisplayText(Convert.ToInt32(tag.ToString()));
                    cell.Borders = DevExpress.XtraPrinting.BorderSide.All;
                    if (node.HasChildren)
                    {
                        // Nodes that have children are printed in bold.
                        cell.Font = new Font(table.Font, FontStyle.Bold);
                    }
                }
                else
                {
                    cell.Text = string.Empty;
                    cell.Borders = DevExpress.XtraPrinting.BorderSide.None;
                }
                row.Cells.Add(cell);
            }

            if (row.Cells != null && row.Cells.Count > 0)
            {
                // Only the first cell is indented by level.
                row.Cells[0].Padding = new PaddingInfo(Indent * level + 2, 2, 2, 2);
            }
            table.Rows.Add(row);

            if (node.HasChildren && node.Expanded)
            {
                // Incrementing the local copy affects only this call's children; the caller's
                // siblings keep their own level.
                level++;
                foreach (TreeListNode childNode in node.Nodes)
                {
                    AddRow(childNode, table, columnRow, level);
                }
            }
        }

        /// <summary>
        /// Сравнивает 2 кнопки по значению в Tag
        /// </summary>
        /// <param name="b1"></param>
        /// <param name="b2"></param>
        /// <returns>
        ///     >0 - b1 &gt; b2.
        ///     0 - b1 == b2.
        ///     &lt; 0 b1 &lt; b2.
        /// </returns>
        private int CompareButtonsByTag(SimpleButton b1, SimpleButton b2)
        {
            // Null buttons, and then null Tags, sort before non-null ones.
            if (b1 == null && b2 == null)
                return 0;
            if (b1 == null)
                return -1;
            if (b2 == null)
                return 1;

            if (b1.Tag == null && b2.Tag == null)
                return 0;
            if (b1.Tag == null)
                return -1;
            if (b2.Tag == null)
                return 1;

            // Tags must be boxed ints; any other type throws InvalidCastException during the sort.
            return ((int)b1.Tag).CompareTo((int)b2.Tag);
        }
        #endregion Private methods
    }
}
