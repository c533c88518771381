// The namespaces of the GPS and WiFi simulators that SystemSequence (026) names in its usings;
// nothing in them is used by the program.
namespace Obvetor.XACCv3.GPSSim { }

namespace Obvetor.XACCv3.WiFiSim { }
