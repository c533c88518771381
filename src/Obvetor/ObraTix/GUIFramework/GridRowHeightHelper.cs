/*
 * Measures the height a memo-style editor needs to show a text at a given width, optionally
 * clamped to the heights of a minimum and a maximum number of lines. One editor and its view info
 * are built once from the repository item and reused for every measurement, and each measurement
 * overwrites their display text.
 */
using System;
using System.Text;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace Obvetor.ObraTix.GUIFramework
{
    public class GridRowHeightHelper
    {
        readonly RepositoryItem ri;
        private BaseEdit editor;
        private MemoEditViewInfo vi;

        public GridRowHeightHelper(RepositoryItem ri)
        {
            this.ri = ri;
            editor = this.ri.CreateEditor();
            vi = editor.GetViewInfo() as MemoEditViewInfo;
        }

        public int GetBestHeight(string text, int width)
        {
            vi.SetDisplayText(text);
            using (var g = editor.CreateGraphics())
            {
                return vi.CalcHeight(new GraphicsCache(g), width);
            }
        }

        /// <summary>
        /// Takes the heights of filler text made of "L" lines for the bounds, then clamps the real
        /// text's height between them.
        /// </summary>
        public int GetBestHeight(string text, int width, int minLineCount, int maxLineCount)
        {
            StringBuilder expandingString = new StringBuilder(string.Empty);
            for (int i = 0; i < minLineCount - 1; i++)
            {
                expandingString.AppendLine("L");
            }

            var minHeight = GetBestHeight(expandingString.ToString(), width);
            // The builder still holds the minimum filler, so only the difference in line counts is
            // appended.
            for (int i = 0; i < maxLineCount - minLineCount; i++)
            {
                expandingString.AppendLine("L");
            }

            var maxHeight = GetBestHeight(expandingString.ToString(), width);
            var height = GetBestHeight(text, width);
            height = Math.Max(minHeight, height);
            height = Math.Min(maxHeight, height);
            return height;
        }
    }
}
