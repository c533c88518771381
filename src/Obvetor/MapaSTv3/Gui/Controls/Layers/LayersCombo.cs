/*
 * A DevExpress lookup editor whose edit value is a LayerWrp, letting callers read and set the
 * selection by layer Guid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors;
using Obvetor.MapaSTv3.Core.Layers;

namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    public class LayersCombo : LookUpEdit
    {
        static LayersCombo()
        {
            // Runs once before the type is first used, so the matching repository item is
            // registered before any combo exists.
            RepositoryItemLayersCombo.RegisterRepositoryItemLayersCombo();
        }
        public LayersCombo() { }
        public LayersCombo(IContainer container)
            : this()
        {
            container.Add(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Properties")]
        public new RepositoryItemLayersCombo Properties
        {
            get { return base.Properties as RepositoryItemLayersCombo; }
        }
        public override string EditorTypeName
        {
            get { return "LayersCombo"; }
        }

        public Guid SelectedLayerId
        {
            get
            {
                // Guid.Empty stands for no selection.
                if (EditValue == null) return Guid.Empty;

                return (EditValue as LayerWrp).Id;
            }
            set
            {
                // With no enumerable data source the setter does nothing; otherwise it selects the
                // first LayerWrp whose Id matches, or null when none matches, which clears the
                // selection.
                if (Properties.DataSource != null && Properties.DataSource is IEnumerable)
                {
                    EditValue = ((IEnumerable)Properties.DataSource).OfType<LayerWrp>()
                        .Where(item => item.Id == value)
                        .FirstOrDefault();
                }
            }
        }
    }
}
