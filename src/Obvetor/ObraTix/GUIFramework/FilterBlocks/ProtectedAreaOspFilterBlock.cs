/*
 * Shows a two-option radio group and reports the chosen option as a ProtectedAreaOspType through
 * GetProtectedAreaType. The constructor builds the controls and then calls Clear, so the first
 * option is selected from the start.
 */
using Obvetor.ObraTix.Filters;


namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    public partial class ProtectedAreaOspFilterBlock : AbstractFilterBlock, ISimpleFilterComponent
    {
        public enum ProtectedAreaOspType
        {
            District = 0,
            Municipality = 1
        }

        /// <summary>
        /// Holds only the combination logic for the filter interface. It defaults to AND and is
        /// stored and returned here, with no other use.
        /// </summary>
        private EnumFilterLogic filterLogic = EnumFilterLogic.AND;

        #region Metody

        public ProtectedAreaOspFilterBlock()
        {
            InitializeComponent();
            // Clear has to run after InitializeComponent because it sets radioGroup1, which is
            // created there. It leaves index 0 ("Powiat") selected.
            Clear();
        }

        #endregion
        #region Metody

        #region Publiczne

        public EnumFilterLogic FilterLogic
        {
            get { return filterLogic; }
            set { filterLogic = value; }
        }

        public override bool IsFilterActive
        {
            // Returns true whatever the selection is.
            get { return true; }
        }

        public ProtectedAreaOspType GetProtectedAreaType()
        {
            // Only index 0 maps to District. Every other index maps to Municipality, including -1
            // when no item is selected.
            if (radioGroup1.SelectedIndex != 0)
            {
                return ProtectedAreaOspType.Municipality;
            }
            else
            {
                return ProtectedAreaOspType.District;
            }
        }

        #endregion

        #region IFilterComponent Members

        public IFilterList GetFilter(string prefix)
        {
            throw new System.NotSupportedException();
        }

        #endregion

        #region AbstractFilterBlock Members

        public override void Clear()
        {
            // Index 0 is the first item added in the designer, so resetting selects District.
            radioGroup1.SelectedIndex = 0;
        }

        #endregion

        #region IFilterComponent Members

        public IFilterComponentSettings GetUpdatedSettings()
        {
            throw new System.NotSupportedException();
        }

        public void RestoreComponent(IFilterComponentSettings settings)
        {
            throw new System.NotSupportedException();
        }

        #endregion

        #endregion
    }
}
