/*
 * Holds an object waiting to be shown on a map: a kind value from the enum plus untyped id,
 * description and argument values.
 */
using System;

namespace Obvetor.MapaSTv3.CommunicationService
{
    public enum PendingMapShowObjectKinds
    {
        SPA,
        WKT,
        WKB,
        GeoJSON
    }

    

    public class PendingMapShowObject
    {
        public PendingMapShowObject(PendingMapShowObjectKinds kind, Object id, Object description, Object argument)
        {
            this.Kind = kind;
            this.Id = id;
            this.Description = description;
            this.Argument = argument;
        }

        /// <summary>
        /// Kind is fixed by the constructor, while the other three properties stay publicly
        /// writable and accept any object, null included.
        /// </summary>
        public PendingMapShowObjectKinds Kind { get; private set; }
        public Object Id { get; set; }
        public Object Description { get; set; }
        public Object Argument { get; set; }
    }
}
