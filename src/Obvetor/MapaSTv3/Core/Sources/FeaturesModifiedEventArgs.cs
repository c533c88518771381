/*
 * Event arguments that carry a read-only list of features together with the kind of change applied
 * to them. The Swd subtype adds no members and is the type taken by OnFeaturesReloaded.
 */
using System.Collections.Generic;
using ThinkGeo.MapSuite.Core;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Sources
{
	public class FeaturesModifiedEventArgs : ReadOnlyValueListEventArgs<Feature>
	{
		#region Fields

		private FeatureSourceModificationKind modificationKind;

		#endregion

		#region Constructors

		public FeaturesModifiedEventArgs(IEnumerable<Feature> features, FeatureSourceModificationKind modificationKind)
			: base(features)
		{
			// Set once here and exposed read-only through ModificationKind.
			this.modificationKind = modificationKind;
		}

		#endregion

		#region Public Properties

		public FeatureSourceModificationKind ModificationKind
		{
			get
			{
				return modificationKind;
			}
		}

		#endregion
	}

	public class SwdFeaturesModifiedEventArgs : FeaturesModifiedEventArgs
	{
		#region Constructors

		public SwdFeaturesModifiedEventArgs(IEnumerable<Feature> features, FeatureSourceModificationKind featuresModificationKind)
			: base(features, featuresModificationKind)
		{ 
		}

		#endregion
	}
}
