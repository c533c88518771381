/*
 * Describes an MWD entry as an optional reserve plus a BSIS category with a quantity, each
 * referenced both by nullable id and by object.
 */
using Obvetor.ObraTix.Model.Entities.Dictionaries;
using Obvetor.ObraTix.Model.Entities.Reserves;

namespace Obvetor.ObraTix.Model.Abstract.Incidents
{
    /// <summary>
    /// Interfejs właściwości MWD entry
    /// </summary>
    public interface IMWDEntry
    {
        long Id { get; set; }
        long? ReserveId { get; set; }
        Reserve Reserve { get; set; }
        long? BsisCatId { get; set; }
        /// <summary>
        /// Read-only here, unlike the other members, so only BsisCatId can be assigned through this
        /// interface.
        /// </summary>
        BSISCatSSDictionaryValue BsisCat { get; }
        int BsisCatQty { get; set; }
    }
}
