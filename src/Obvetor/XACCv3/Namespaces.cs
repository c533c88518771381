// Namespaces that callers name in their usings (024, 026, 028, 031, 036, 017) and from which
// they use nothing.
namespace Obvetor.XACCv3.Enums { }

namespace Obvetor.XACCv3.Facade { }

namespace Obvetor.XACCv3.Utils.Serialization { }

namespace Obvetor.XACCv3.Frames.MapFrame { }

namespace Obvetor.XACCv3.Frames.XLayerChanged { }

namespace Obvetor.XACCv3.Frames.XRouteFrames { }

namespace Obvetor.XACCv3.Frames.XSkipProcessing { }

namespace Obvetor.XACCv3.Frames.XSDFrame { }

namespace Obvetor.XACCv3.Frames.XAVLUDeviceFrame { }
