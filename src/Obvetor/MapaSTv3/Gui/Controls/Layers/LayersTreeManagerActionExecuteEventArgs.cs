/*
 * Event data describing one action executed by the layers tree together with the overlays and
 * layers it touched. Callers pass either the objects themselves or only their ids, and the private
 * constructor copies whatever was given. When ids are not given, it derives them from the objects.
 * The two "All" properties widen each set on first read by following layer-to-overlay and
 * overlay-to-layers links, then cache the result. Every collection is handed out as a read-only
 * view.
 */
using Obvetor.MapaSTv3.Core.Layers;
using Obvetor.MapaSTv3.Core.Overlays;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Obvetor.MapaSTv3.Gui.Controls.Layers
{
    public class LayersTreeManagerActionExecuteEventArgs : EventArgs
    {
        #region Fields

        private LayersTree.LayersTreeManagerAction action;
        private List<LayerOverlayWrp> affectedOverlays;
        /// <summary>
        /// Stays null until AllAffectedOverlays is first read, then holds the cached merged list;
        /// the same applies to allAffectedLayers.
        /// </summary>
        private List<LayerOverlayWrp> allAffectedOverlays;
        private List<Guid> affectedOverlaysIds;
        private List<LayerWrp> affectedLayers;
        private List<LayerWrp> allAffectedLayers;
        private List<Guid> affectedLayersIds;

        #endregion

        #region Constructors

        public LayersTreeManagerActionExecuteEventArgs(LayersTree.LayersTreeManagerAction action,
            IEnumerable<LayerOverlayWrp> affectedOverlays, IEnumerable<LayerWrp> affectedLayers) :
            this(action, affectedOverlays, null, affectedLayers, null)
        { }
        public LayersTreeManagerActionExecuteEventArgs(LayersTree.LayersTreeManagerAction action,
            IEnumerable<Guid> affectedOverlaysIds, IEnumerable<Guid> affectedLayersIds) :
            this(action, null, affectedOverlaysIds, null, affectedLayersIds)
        { }
        /// <summary>
        /// A null sequence becomes an empty list. So an instance built from ids alone has empty
        /// object lists and non-empty id lists.
        /// </summary>
        private LayersTreeManagerActionExecuteEventArgs(LayersTree.LayersTreeManagerAction action,
            IEnumerable<LayerOverlayWrp> affectedOverlays, IEnumerable<Guid> affectedOverlaysIds, IEnumerable<LayerWrp> affectedLayers, IEnumerable<Guid> affectedLayersIds)
            : base()
        {
            this.action = action;
            // Copying into a new list keeps later changes to the caller's sequence out of this
            // event data.
            this.affectedOverlays = (affectedOverlays != null
                                  ? new List<LayerOverlayWrp>(affectedOverlays)
                                  : new List<LayerOverlayWrp>());
            // Derived ids skip null items, so with two overlays of which one is null,
            // AffectedOverlays has two entries and AffectedOverlaysIds has one.
            this.affectedOverlaysIds = (affectedOverlaysIds != null
                                  ? new List<Guid>(affectedOverlaysIds)
                                  : this.affectedOverlays.Where(item => item != null).Select(item => item.Id).ToList());
            this.affectedLayers = (affectedLayers != null
                                  ? new List<LayerWrp>(affectedLayers)
                                  : new List<LayerWrp>());
            this.affectedLayersIds = (affectedLayersIds != null
                                  ? new List<Guid>(affectedLayersIds)
                                  : this.affectedLayers.Where(item => item != null).Select(item => item.Id).ToList());
        }

        #endregion
        #region Properties
        public LayersTree.LayersTreeManagerAction Action
        {
            get { return action; }
        }

        public ReadOnlyCollection<LayerOverlayWrp> AffectedOverlays
        {
            // AsReadOnly wraps the stored list, so handlers can read it but cannot add or remove
            // items.
            get { return affectedOverlays.AsReadOnly(); }
        }

        public ReadOnlyCollection<Guid> AffectedOverlaysIds
        {
            get { return affectedOverlaysIds.AsReadOnly(); }
        }

        public ReadOnlyCollection<LayerWrp> AffectedLayers
        {
            get { return affectedLayers.AsReadOnly(); }
        }

        public ReadOnlyCollection<Guid> AffectedLayersIds
        {
            get { return affectedLayersIds.AsReadOnly(); }
        }

        public ReadOnlyCollection<LayerOverlayWrp> AllAffectedOverlays
        {
            get
            {
                if (allAffectedOverlays == null)
                {
                    // Overlays reached through layers come first, then directly affected ones.
                    // Distinct then drops repeats by default equality, so two layers on overlay X
                    // plus X itself yield one X.
                    allAffectedOverlays =
                        affectedLayers.Where(item => item != null && item.Overlay != null)
                                      .Select(item => item.Overlay)
                                      .Concat(affectedOverlays)
                                      .Distinct()
                                      .ToList();
                }
                return allAffectedOverlays.AsReadOnly();
            }
        }

        public ReadOnlyCollection<LayerWrp> AllAffectedLayers
        {
            get
            {
                if (allAffectedLayers == null)
                {
                    // Mirrors AllAffectedOverlays: the layers of each affected overlay come first,
                    // followed by directly affected layers, with duplicates removed.
                    allAffectedLayers =
                        affectedOverlays.Where(item => item != null && item.Layers != null)
                                        .SelectMany(item => item.Layers)
                                        .Concat(affectedLayers)
                                        .Distinct()
                                        .ToList();
                }
                return allAffectedLayers.AsReadOnly();
            }
        }
        #endregion
    }
}
