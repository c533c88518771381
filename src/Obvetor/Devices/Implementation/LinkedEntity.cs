/*
 * An entity identified by Id, with an optional second id, a name, free extra data and a
 * LinkedEntityKind. Equality and hashing use Id alone, so collections treat two instances with the
 * same Id as one regardless of name, kind or ExtraId. ToString shows the name.
 */
using System;
using Obvetor.Devices.Facade;
using Obvetor.Devices.Enums;

namespace Obvetor.Devices.Implementation
{
    public class LinkedEntity : ICloneable
    {
        private long id;
        private long? extraId;
        private string name;
        private string extraData;
        private LinkedEntityKind kind;

        public LinkedEntity(long id, long? extraId, string name, string extraData, LinkedEntityKind kind)
        {
            this.id = id;
            this.name = name;
            this.extraData = extraData;
            this.kind = kind;
            this.extraId = extraId;
        }
        
        public long Id
        {
            get { return id; }
        }

        public long? ExtraId
        {
            get { return extraId; }
        }

        public string Name
        {
            get { return name; }
        }

        public string ExtraData
        {
            get { return extraData; }
        }

        public LinkedEntityKind Kind
        {
            get { return kind; }
        }

        public string KindAsString
        {
            get
            {
                // Returns a fixed display label for each of six kinds; any other kind, including
                // values outside the enum, gives String.Empty.
                switch (kind)
                {
                    case LinkedEntityKind.CrewFunction:
                        return "Funkcja w obsadzie jednostki";
                    case LinkedEntityKind.ManagementFunction:
                        return "Funkcja w kierownictwie jednostki";
                    case LinkedEntityKind.OrganizationUnitAll:
                        return "Jednostka";
                    case LinkedEntityKind.SisAll:
                        return "Element BSIS";
                    case LinkedEntityKind.SisPerson:
                        return "Osoba";
                    case LinkedEntityKind.SisVehicle:
                        return "Pojazd";
                    default:
                        return string.Empty;
                }
            }
        }

        #region ICloneable Members

        public object Clone()
        {
            return new LinkedEntity(this.id, this.extraId, this.name, this.extraData, this.kind);
        }

        #endregion

        public override string ToString()
        {
            return name;
        }

        public override int GetHashCode()
        {
            // Kept in line with Equals: both use only Id, so equal objects share a hash code.
            return this.Id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // The operator is not overloaded here, so this compares references first.
            if (this == obj)
                return true;

            // Also rejects null, since null never passes the is test.
            if (!(obj is LinkedEntity))
                return false;

            // Example: entities with Id 7 and kind SisPerson, and with Id 7 and kind SisVehicle,
            // compare equal.
            return ((LinkedEntity)obj).Id.Equals(this.Id);
        }
    }
}
