/*
 * Plain in-memory record of an organization unit's availability: the unit id, an availability flag
 * and the last time it was available; it has no persistent base class and does not track changes.
 */
using Obvetor.ObraTix.Model.Entities.OU;
using static Obvetor.ObraTix.DataFramework;

namespace Obvetor.ObraTix.Model.Entities.Msg
{
    public class MsgAvailableAddresse
    {
        long organizationUnitId;

        bool available;

        System.DateTime lastAvailable;

        public MsgAvailableAddresse()
        {
        }

        public MsgAvailableAddresse(long organizationUnitId,
            bool available, System.DateTime lastAvailable)
        {
            this.available = available;
            this.lastAvailable = lastAvailable;
            this.organizationUnitId = organizationUnitId;
        }

        public long OrganizationUnitId
        {
            get { return organizationUnitId; }
            set { organizationUnitId = value; }
        }

        public bool Available
        {
            get { return available; }
            set { available = value; }
        }

        public System.DateTime LastAvailable
        {
            get { return lastAvailable; }
            set { lastAvailable = value; }
        }

        public OrganizationUnit OrganizationUnit
        {
            get { return OUDictionaryFramework.GetOUById(organizationUnitId); }
            // Stores only value.Id, so assigning null throws; the getter resolves the unit again
            // from OUDictionaryFramework on each read.
            set { organizationUnitId = value.Id; }
        }
    }
}
