/*
 * Lays out a label as a table with one character per cell. SetColumnsCount rebuilds the first row
 * into a chosen number of fixed-width, empty cells. SetText then spreads a string across one row,
 * one character per cell, padded on the left or right to fill the row. Because SetText fills
 * however many cells the row holds, the count set by SetColumnsCount decides how many characters
 * can show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace Obvetor.ObraTix.PrintingFramework.Reports.Ewid
{
    public class CellLabel : XRTable
    {
        #region Constants

        /// <summary>
        /// Width of each cell in report units; the row and table widths are this value times the
        /// cell count.
        /// </summary>
        private const int CellWidth = 10;
        #endregion

        #region Members
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructor
        public CellLabel()
        {
            InitializeComponent();
        }
        #endregion

        #region Public methods
        public void SetColumnsCount(int columnCount)
        {
            // Does nothing when the table has no first row or that row has no cell collection.
            if ((Rows != null) && (Rows.Count > 0) && (Rows[0] != null) && (Rows[0].Cells != null))
            {
                // Batches the cell changes between BeginInit and EndInit.
                BeginInit();
                // Removes every cell except index 0, so one cell always remains; a columnCount of
                // 0 or 1 leaves that single cell.
                for (int i = Rows[0].Cells.Count - 1; i > 0; i--)
                {
                    Rows[0].Cells.Remove(Rows[0].Cells[i]);
                }
                // Starts from the current cell count, which is 1 after the removal, so a
                // columnCount of 5 inserts four cells at the front.
                for (int i = Rows[0].Cells.Count; i < columnCount; i++)
                {
                    XRTableCell newCell = new XRTableCell();
                    newCell.WidthF = CellWidth;
                    newCell.WordWrap = false;
                    newCell.CanGrow = false;
                    newCell.CanShrink = false;
                    newCell.Text = string.Empty;
                    Rows[0].InsertCell(newCell, 0);
                }
                // Example: 5 cells give a row and table width of 50.
                Rows[0].WidthF = CellWidth * Rows[0].Cells.Count;
                this.WidthF = CellWidth * Rows[0].Cells.Count;
                // Also resets the surviving first cell, clearing any text and width left from the
                // previous layout.
                for (int i = 0; i < Rows[0].Cells.Count; i++)
                {
                    Rows[0].Cells[i].Text = string.Empty;
                    Rows[0].Cells[i].WidthF = CellWidth;
                }

                EndInit();
            }
        }

        public void SetText(int rowNum, string text)
        {
            SetText(rowNum, text, false);
        }

        public void SetText(int rowNum, string text, bool alignRight)
        {
            // Null or empty text leaves the row's current characters unchanged, and a row index
            // past the last row is ignored.
            if (Rows.Count > rowNum && !string.IsNullOrEmpty(text))
            {
                string newText;
                if (alignRight)
                {
                    // Example: with 3 cells, "7" right-aligned becomes "  7", so only the last
                    // cell shows 7; left-aligned it becomes "7  ".
                    newText = text.PadLeft(Rows[rowNum].Cells.Count, ' ');
                }
                else
                {
                    newText = text.PadRight(Rows[rowNum].Cells.Count, ' ');
                }
                // Loops over the cells, not the characters, so text longer than the row is cut off
                // at the cell count.
                for (int i = 0; i < Rows[rowNum].Cells.Count; i++)
                {
                    Rows[rowNum].Cells[i].Text = newText[i].ToString();
                }
            }
        }
        #endregion

        #region Implementation

        ///<summary>See <see cref="XRControl.Dispose(bool)"/>.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        } 
        #endregion
    }
}
