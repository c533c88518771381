/*
 * Queued device request holding a target DeviceId, creation and modification audit fields, a Body
 * with RequestNamespace and RootElement, and a Timeout. Modified and Status are its only settable
 * members, and IComparable lets request lists be sorted.
 */
namespace Obvetor.Devices.Facade
{
    using System;
    using Obvetor.Devices.Enums;

    public interface IRequest : System.ICloneable, IComparable
    {

        long Id { get; }


        int? Owner { get; }


        long? Version { get; }


        DateTime Created { get; }


        long CreatorId { get; }


        DateTime Modified { get; set; }


        long ModifierId { get; }


        bool Deleted { get; }


        long? ClientId { get; }


        long DeviceId { get; }


        String RequestNamespace { get; }


        string RootElement { get; }


        string Body { get; }


        RequestStatusKind Status { get; set; }


        Int32 Timeout { get; }
    }
}
