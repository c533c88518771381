/*
 * CTI backend kind returned by GetCTIType, stored as a short.
 */
namespace SelnoVex.Enums
    {
    public enum SelnoVexType : short
        {
        TAPI,
        WCF
        }
    }
