/*
 * A lookup editor whose edit value is a FeatureSourceColumn object. The value can be read or set
 * as the object itself or by its column name. The static constructor registers the matching
 * repository item before the type is first used. Setting a name looks it up in
 * Properties.DataSource, so a data source must be assigned first.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

using ThinkGeo.MapSuite.Core;


namespace Obvetor.MapaSTv3.Gui.Controls.Sources
{
    /// <summary>
    /// Lista listy pół źródła obiektu geograficznego
    /// </summary>
    public class FeatureSourceColumnsCombo : LookUpEdit
    {
        #region Static Constructor

        /// <summary>
        /// Konstruktor statyczny
        /// </summary>
        static FeatureSourceColumnsCombo()
        {
            // A static constructor runs once per type, so registration happens before the first
            // instance or static member is used.
            RepositoryItemFeatureSourceColumnsCombo.RegisterRepositoryItemFeatureSourceColumnsCombo();
        }

        #endregion

        #region Public Constructors

        /// <summary>
        /// Konstruktor listy listy pół źródła obiektu geograficznego
        /// </summary>
        public FeatureSourceColumnsCombo()
        {
        }

        /// <summary>
        /// Adding the editor to the container ties its disposal to the container's disposal.
        /// </summary>
        public FeatureSourceColumnsCombo(IContainer container)
            : this()
        {
            container.Add(this);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Przypisywane właściwości
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Properties")]
        public new RepositoryItemFeatureSourceColumnsCombo Properties
        {
            // Narrows the base properties. The result is null if the base Properties object is of
            // another type.
            get { return base.Properties as RepositoryItemFeatureSourceColumnsCombo; }
        }

        /// <summary>
        /// Identifies this editor type to the DevExpress editor infrastructure by a fixed name.
        /// </summary>
        public override string EditorTypeName
        {
            get { return "FeatureSourceColumnsCombo"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FeatureSourceColumn FeatureSourceColumn
        {
            get
            {
                if (EditValue == null)
                    return null;

                // An edit value that is not a FeatureSourceColumn also yields null here.
                return EditValue as FeatureSourceColumn;
            }
            set
            {
                EditValue = value;
            }
        }

        /// <summary>
        /// Nazwa kolumny OG
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FeatureSourceColumnName
        {
            get
            {
                if (EditValue == null)
                    return null;

                var featureSourceColumn = EditValue as FeatureSourceColumn; ;
                
                // Returns the ColumnName of the currently selected column object.
                return featureSourceColumn.ColumnName;
            }
            set
            {
                // Without a data source, setting a name does nothing and the current value is
                // kept.
                if (Properties.DataSource != null)
                {
                    var featureSourceColumns = Properties.DataSource as IEnumerable<FeatureSourceColumn>;
                    // Matches the first column whose name is equal under C# string equality, which
                    // is ordinal and case-sensitive. If no column matches, the value becomes null
                    // and the selection is cleared.
                    FeatureSourceColumn = featureSourceColumns.Where(item => item.ColumnName == value).FirstOrDefault();
                }
            }
        }

        #endregion

    }
}
