/*
 * Carries the matches of a search to event handlers, copying the given sequence into its own list
 * so the caller's collection isn't shared.
 */
using System;
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Search
{
  public class FeaturesFoundEventArgs : EventArgs
  {
    List<SearchMatch> foundFeatures;

    public FeaturesFoundEventArgs(IEnumerable<SearchMatch> foundFeatures)
    {
      this.foundFeatures = new List<SearchMatch>(foundFeatures);
    }

    public List<SearchMatch> FoundFeatures
    {
      get { return foundFeatures; }
    }
  }
}
