/*
 * A toolbar-plus-viewer control where the check items pick which info kind the read-only
 * InfoRichEdit shows, and the zoom buttons scale its view. Two dictionaries map the check items
 * and the kinds both ways. A click sets InfoKind, whose setter updates the formatter's visible
 * kinds, refreshes the editor, checks the matching item and raises InfoKindChanged. The zoom
 * buttons go through ZoomFactor, which clamps the result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obvetor.MapaSTv3.Core.Info;
using DevExpress.XtraBars;

namespace Obvetor.MapaSTv3.Gui.Controls.Info
{
    /// <summary>
    /// Kontrolka wyświetlająca Informations.
    /// </summary>
    public partial class InfoControl : UserControl
    {
        /// <summary>
        /// ZoomFactor keeps the editor zoom within these bounds, inclusive at both ends.
        /// </summary>
        private const float MIN_ZOOM_FACTOR = 0.5f;
        private const float MAX_ZOOM_FACTOR = 1.5f;

        #region Fields

        private InfoKind infoKind;
        private Dictionary<BarCheckItem, InfoKind> barItemsToInfoKind;
        /// <summary>
        /// Inverse of barItemsToInfoKind; the InfoKind setter uses it to find which toolbar item to
        /// check.
        /// </summary>
        private Dictionary<InfoKind, BarCheckItem> infoKindToBarItems;

        #endregion

        #region Constructors

        public InfoControl()
        {
            // Must run first, because the dictionaries below use the bar items it creates.
            InitializeComponent();

            barItemsToInfoKind = new Dictionary<BarCheckItem, InfoKind>
            {
                { chckInfoKindFeatures, InfoKind.Features },
                { chckInfoKindWmsFeatures, InfoKind.WmsFeatures },
                { chckInfoKindEmptyFeatures, InfoKind.EmptyFeatures }
            };

            infoKindToBarItems = barItemsToInfoKind.ToDictionary(
                item => item.Value,
                item => item.Key);

            // The setter only acts when the value differs from the field, so this does the full
            // update only if the field's default value is not Features.
            InfoKind = InfoKind.Features;
        }

        #endregion

        #region Events

        /// <summary>
        /// Zdarzenie występujące po zmianie stanu kontrolki.
        /// </summary>
        public event EventHandler InfoKindChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Typ Informations wyświetlanego w kontrolce.
        /// </summary>
        [DefaultValue(InfoKind.Features)]
        public InfoKind InfoKind
        {
            get { return infoKind; }
            set
            {
                if (infoKind != value)
                {
                    infoKind = value;

                    // dostosuj widoczność typu informacji (jeżeli dany typ nie jest włączony do widocznych, to go włącz)
                    if (!edtInformations.InfoFormatter.InfoKindsVisible.Contains(infoKind))
                    {
                        edtInformations.InfoFormatter.InfoKindsVisible.Clear();
                        edtInformations.InfoFormatter.InfoKindsVisible.Add(infoKind);
                    }

                    // Refreshes the editor only after the visible kinds are set, so the new
                    // content reflects them.
                    edtInformations.RefreshContents();

                    // zaznacz właściwą pozycję na pasku narzędzi
                    infoKindToBarItems[value].Checked = true;

                    // Raised last, so handlers see the editor and toolbar already updated.
                    OnInfoKindChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Bezpośredni dostęp do edytora Informations.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public InfoRichEdit InformationsEdit
        {
            get { return edtInformations; }
        }

        /// <summary>
        /// Wielkość ekranu edytora.
        /// </summary>
        public float ZoomFactor
        {
            get { return edtInformations.Views.SimpleView.ZoomFactor; }
            set
            {
                // Example: 1.45 + 0.1 = 1.55 is stored as 1.5, and 0.55 - 0.1 = 0.45 is stored as
                // 0.5.
                if (value <= MIN_ZOOM_FACTOR)
                {
                    edtInformations.Views.SimpleView.ZoomFactor = MIN_ZOOM_FACTOR;
                }
                else
                {
                    if (value >= MAX_ZOOM_FACTOR)
                    {
                        edtInformations.Views.SimpleView.ZoomFactor = MAX_ZOOM_FACTOR;
                    }
                    else
                    {
                        edtInformations.Views.SimpleView.ZoomFactor = value;
                    }
                }
            }
        }

        #endregion

        #region Protected methods

        protected virtual void OnInfoKindChanged(EventArgs args)
        {
            if (InfoKindChanged != null)
            {
                InfoKindChanged(this, args);
            }
        }

        #endregion

        #region Control's events methods

        private void ChckInfoKind_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Only the three check items use this handler, so the cast always finds a key in the
            // map.
            InfoKind = barItemsToInfoKind[e.Item as BarCheckItem];
        }

        private void BtnInformationsZoom_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each click changes the zoom by 0.1, for example from 1.0 to 1.1, and ZoomFactor
            // clamps the result.
            var delta = (e.Item == btnInformationsZoomIn) ? 0.1f : -0.1f;
            ZoomFactor += delta;
        }

        #endregion
    }
}
