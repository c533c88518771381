/*
 * Builds a range filter on a two-part number column from two masked boxes, "od:" (from) and "do:"
 * (to), each meant to hold seven digits, a dash and four digits. GetFilter splits both boxes with
 * GetPart and bounds the seven-digit part and the four-digit part of the column separately, each
 * with substr comparisons. A part left as zeros on one side leaves that side of the range open.
 * IdName, Separator and the prefix passed to GetFilter form the column reference and the quoting
 * of values, and typing in either box raises ValueChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Obvetor.ObraTix.Filters;
using DevExpress.XtraEditors;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public partial class EwidNoFilterBlock : AbstractFilterBlock, IFilterComponent, ISimpleFilterComponent, IFilterChangeNotifier
    {
        #region ISimpleFilterComponent Members

        /// <summary>
        /// Written on both sides of every compared value in the phrases and also passed to
        /// SetObjectSeparator.
        /// </summary>
        private string separator = "'";
        public string Separator
        {
            get { return this.separator; }
            set { this.separator = value; }
        }

        /// <summary>
        /// GetFilter does not read this field; the filter it builds is always set to AND.
        /// </summary>
        private EnumFilterLogic filterLogic = EnumFilterLogic.AND;

        /// <summary>
        /// Column name appended directly after the prefix given to GetFilter, with nothing in
        /// between.
        /// </summary>
        private string idName = "ewid_no";
        public string IdName
        {
            get { return this.idName; }
            set { this.idName = value; }
        }

        public EnumFilterLogic FilterLogic
        {
            get { return this.filterLogic; }
            set { this.filterLogic = value; }
        }

        #endregion

        /// <summary>
        /// The block is added to the container before its controls are created, so the container
        /// owns its disposal; a null container throws here.
        /// </summary>
        public EwidNoFilterBlock(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        public override bool IsFilterActive
        {
            get
            {
                // A box counts only when its text is neither empty nor all zeros, so
                // "0000000-0005" still makes the filter active.
                return (!string.IsNullOrEmpty(this.textEditFrom.Text) && !("0000000-0000".Equals(this.textEditFrom.Text))) ||
                    (!string.IsNullOrEmpty(this.textEditTo.Text) && !("0000000-0000".Equals(this.textEditTo.Text)));
            }
        }

        public string GetEwidFrom()
        {
            return this.textEditFrom.Text;
        }

        public string GetEwidTo()
        {
            return this.textEditTo.Text;
        }

        public IFilterList GetFilter(string prefix)
        {
            FilterList filterList = new FilterList();

            FilterSimple<Object> filter = new FilterSimple<Object>();
            filter.FilterLogic = EnumFilterLogic.AND;
            filter.Prefix = prefix;

            filter.SetObjectSeparator(this.separator);

            // The full masked form is seven digits, a dash and four digits; a part that is not
            // fully present counts as all zeros. For example, "0012345-0007" gives "0012345" here
            // and "0007" below.
            string valueFrom = GetPart(this.textEditFrom.Text, 0, 7);
            string valueTo = GetPart(this.textEditTo.Text, 0, 7);

            // Both bounds set gives a >= and <= pair on characters 1 to 7, and one bound gives a
            // single comparison. For example, from "0012345-0000" and an empty to box, valueTo is
            // "0000000", so only the >= phrase against 0012345 is added.
            if (valueFrom != "0000000" && valueTo != "0000000")
            {
                string filterPhrase = string.Format(@"substr({0}{1}, 1, 7) >= {2}{3}{2}", prefix, this.idName, this.separator, valueFrom);
                filter.AddPhrase(filterPhrase);
                filterPhrase = string.Format(@"substr({0}{1}, 1, 7) <= {2}{3}{2}", prefix, this.idName, this.separator, valueTo);
                filter.AddPhrase(filterPhrase);                                                                                                                                    
            }
            else if (valueFrom != "0000000")
            {
                string filterPhrase = string.Format(@"substr({0}{1}, 1, 7) >= {2}{3}{2}", prefix, this.idName, this.separator, valueFrom);
                filter.AddPhrase(filterPhrase);      
            }
            else if (valueTo != "0000000")
            {
                string filterPhrase = string.Format(@"substr({0}{1}, 1, 7) <= {2}{3}{2}", prefix, this.idName, this.separator, valueTo);
                filter.AddPhrase(filterPhrase);   
            }

            // Index 8 skips the seven digits and the dash. The column side uses substr from 9
            // because substr counts from 1 while Substring counts from 0.
            string valueFrom1 = GetPart(this.textEditFrom.Text, 8, 4);
            string valueTo1 = GetPart(this.textEditTo.Text, 8, 4);

            if (valueFrom1 != "0000" && valueTo1 != "0000")
            {
                string filterPhrase = string.Format(@"substr({0}{1}, 9, 4) >= {2}{3}{2}", prefix, this.idName, this.separator, valueFrom1);
                filter.AddPhrase(filterPhrase);
                filterPhrase = string.Format(@"substr({0}{1}, 9, 4) <= {2}{3}{2}", prefix, this.idName, this.separator, valueTo1);
                filter.AddPhrase(filterPhrase);
            }
            else if (valueFrom1 != "0000")
            {
                string filterPhrase = string.Format(@"substr({0}{1}, 9, 4) >= {2}{3}{2}", prefix, this.idName, this.separator, valueFrom1);
                filter.AddPhrase(filterPhrase);   
            }
            else if (valueTo1 != "0000")
            {
                string filterPhrase = string.Format(@"substr({0}{1}, 9, 4) <= {2}{3}{2}", prefix, this.idName, this.separator, valueTo1);
                filter.AddPhrase(filterPhrase);   
            }

            // The filter is added even when neither part produced a phrase.
            filterList.Add(filter, true);

            return filterList;
        }

        private static string GetPart(string text, int start, int length)
        {
            // Text too short to hold the part, such as a typed "123", yields all zeros, so that
            // part sets no bound: for start 0 and length 7, "123" has length 3 < 7 and gives
            // "0000000".
            if (text == null || text.Length < start + length)
            {
                return new string('0', length);
            }
            return text.Substring(start, length);
        }

        public override void Clear()
        {
            // Setting the text raises TextChanged, and so ValueChanged, whenever the box was not
            // already empty.
            this.textEditFrom.Text = string.Empty;
            this.textEditTo.Text = string.Empty;
        }

        #region Control events

        public event EventHandler ValueChanged;

        /// <summary>
        /// Both boxes share this handler, so an edit in either raises one ValueChanged with the
        /// block as sender.
        /// </summary>
        private void TextEdit_TextChanged(object sender, EventArgs e)
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region IFilterComponent

        public IFilterComponentSettings GetUpdatedSettings()
        {
            throw new NotImplementedException();
        }

        public void RestoreComponent(IFilterComponentSettings settings)
        {
            throw new NotImplementedException();
        }

        #endregion

    }
}
