/*
 * Carries one selected feature, paired with a shape, to event handlers; the tuple is stored and
 * returned as given, without copying.
 */
using System;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Selection.Events
{
  public class FeatureSelectedEventArgs : EventArgs
  {
    Tuple<Feature, BaseShape> selectedFeature;

    public FeatureSelectedEventArgs(Tuple<Feature, BaseShape> selectedFeature)
    {
      this.selectedFeature = selectedFeature;
    }

    public Tuple<Feature, BaseShape> SelectedFeature
    {
      get { return selectedFeature; }
    }
  }
}
