/*
 * Combines the GPS, port-state and base feature contracts with SIS state columns.
 */
using Obvetor.MapaSTv3.Core.Features.Columns;
using ThinkGeo.MapSuite.Core;
namespace Obvetor.MapaSTv3.Core.Features
{
	/// <summary>
	/// Represents SIS state on server.
	/// </summary>
	public interface ISisFeature : IGpsFeature, ISwdFeature, IIOPortFeature
    {
		/// <summary>
		/// Stored as an integer; any nonzero value reads as true.
		/// </summary>
		Int32ToBoolFeatureColumn InAction { get; }
		BoolFeatureColumn DeviceActive { get; }
		StringFeatureColumn Validity { get; }
		StringFeatureColumn AutoRefreshMode { get; }	    
	}
}
