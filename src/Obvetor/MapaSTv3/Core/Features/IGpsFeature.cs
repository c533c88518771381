/*
 * Adds GPS reading columns to the base feature contract.
 */
using Obvetor.MapaSTv3.Core.Features.Columns;

namespace Obvetor.MapaSTv3.Core.Features
{
	/// <summary>
	/// Represents GPS feature.
	/// </summary>
	public interface IGpsFeature : ISwdFeature
	{
		DoubleFeatureColumn Speed { get; }
		Int32FeatureColumn Course { get; }
		Int32FeatureColumn Accuracy { get; }
		DateTimeFeatureColumn GpsTime { get; }
		/// <summary>
		/// Stored as text; only "Y", after trimming, reads as true.
		/// </summary>
		StringToBoolFeatureColumn GpsOutdated { get; }
	}
}
