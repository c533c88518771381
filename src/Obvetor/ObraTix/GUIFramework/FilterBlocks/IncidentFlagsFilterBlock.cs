using System.Collections.Generic;
using static Obvetor.ObraTix.Framework;
using Obvetor.ObraTix.Model.Abstract.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Dictionaries;

namespace Obvetor.ObraTix.GUIFramework.FilterBlocks
{
    /// <summary>
    /// Filter block listing incident flags as check boxes.
    /// </summary>
    public partial class IncidentFlagsFilterBlock : CheckedListFilterBlock
    {
        public IncidentFlagsFilterBlock()
        {
            InitializeComponent();
        }

        ///<summary>
        /// Loads data into control
        /// </summary>
        public void LoadData()
        {
            // The constructor loads nothing, so the list stays empty until this runs. The values
            // come from one fixed dictionary id.
            List<AbstractSimpleDictionaryValue> data = GenericDictionaryFramework.GetValuesByDictionaryId(DictionaryConstants.CAT_INCIDENT_FLAG);
            LoadData(data, "Id", "Name", true);
        }
    }
}
