/*
 * Defines terminal device kinds with fixed numeric codes; zero is Unknown and the other codes are
 * odd.
 */
namespace Obvetor.MapaSTv3.Core.Features.Common
{
    public enum TerminalKind
    {
        Unknown = 0,
        Elte = 1,
        DTG = 3,
        DTS300x = 5,
        DTS = 7,
        Android = 9,
        MedicalTablet = 11
    }
}
