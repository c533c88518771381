/*
 * Three-state result of a check: not yet checked, found, or not found.
 */
namespace Obvetor.ObraTix.Model.Entities.TAPI
{
    public enum TapiCheckStatus : short
    {
        NotChecked = 0,
        Found = 1,
        NotFound = 2
    }
}
