using Obvetor.MapaSTv3.Core.Features.Columns;
using ThinkGeo.MapSuite.Core;

namespace Obvetor.MapaSTv3.Core.Features
{
	/// <summary>
	/// Represents feature with extended input/output ports state.
	/// </summary>
	public interface IIOPortFeature : ISwdFeature
	{
		/// <summary>
		/// These flags are read from native boolean DB fields.
		/// </summary>
		BoolFeatureColumn IgnitionActive { get; }
		BoolFeatureColumn SirenActive { get; }
		BoolFeatureColumn SensorsWorking { get; }
	}
}
