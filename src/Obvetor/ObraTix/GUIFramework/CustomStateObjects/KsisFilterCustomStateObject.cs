using static Obvetor.ObraTix.GUIFramework.FilterBlocks.CheckedListFilterBlock;
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Abstract;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;

namespace Obvetor.ObraTix.GUIFramework.CustomStateObjects
{
    public class KsisFilterCustomStateObject : ICustomStateObject
    {
        public enum ActiveView : short
        {
            //do not edit - for db compatibility
            HiddingPlace = 13,
            Warehouse = 14,
            Tree = 15,
            Grid = 16,
            Category = 18,
            SIS = 21
        }

        private CheckedListFilterBlockSettings filterKsisSettings;
        private short personsView;
        private short vehiclesView;
        private short equipmentView;
        private short chemicalsView;
        private short logisticView;
        private int ksisDictValueCount;

        public KsisFilterCustomStateObject()
        {
            this.filterKsisSettings = new CheckedListFilterBlockSettings();
            //these values are good enough for new KSIS filter view (index of control that should be visible)
            this.personsView = (short)ActiveView.Grid;
            this.vehiclesView = (short)ActiveView.Tree;
            this.equipmentView = (short)ActiveView.Tree;
            this.chemicalsView = (short)ActiveView.Grid;
            this.logisticView = (short)ActiveView.Grid;
            this.ksisDictValueCount = Framework.GenericDictionaryFramework.GetValuesByDictionaryId(DictionaryConstants.CAT_FX_IN_OO).Count;
        }

        public short PersonsView
        {
            get { return this.personsView; }
            set { this.personsView = value; }
        }

        public short VehiclesView
        {
            get { return this.vehiclesView; }
            set { this.vehiclesView = value; }
        }

        public short EquipmentView
        {
            get { return this.equipmentView; }
            set { this.equipmentView = value; }
        }

        public short ChemicalsView
        {
            get { return this.chemicalsView; }
            set { this.chemicalsView = value; }
        }

        public short LogisticView
        {
            get { return this.logisticView; }
            set { this.logisticView = value; }
        }

        public CheckedListFilterBlockSettings FilterKsisSettings
        {
            get { return this.filterKsisSettings; }
            set { this.filterKsisSettings = value; }
        }

        public void SetDefaultValues()
        {
            foreach(AbstractSimpleDictionaryValue dictVal in Framework.GenericDictionaryFramework.GetValuesByDictionaryId(DictionaryConstants.CAT_FX_IN_OO))
            {
                this.filterKsisSettings.SelectedValues.Add(dictVal.Id);
            }
            //these values are good enough for new KSIS filter view (index of control that should be visible)
            this.personsView = (short)ActiveView.Grid;
            this.vehiclesView = (short)ActiveView.Tree;
            this.equipmentView = (short)ActiveView.Tree;
            this.chemicalsView = (short)ActiveView.Grid;
            this.logisticView = (short)ActiveView.Grid;
        }

        #region ICustomStateObject Members

        public CustomStateObjectType GetCustomStateObjectType()
        {
            return CustomStateObjectType.KSIS_FILTER;
        }

        #endregion

        public bool IsFilterActive()
        {
            return (this.filterKsisSettings.SelectedValues.Count > 0) && (!(this.filterKsisSettings.SelectedValues.Count == this.ksisDictValueCount));
        }   
    }
}
