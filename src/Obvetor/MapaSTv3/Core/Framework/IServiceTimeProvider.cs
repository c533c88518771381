/*
 * Declares a provider of a current service time range, with a settable validity timeout and an
 * event that carries a date-time range value.
 */
using System;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Framework
{
    public interface IServiceTimeProvider
    {
        event EventHandler<ValueEventArgs<DateTimeRange>> CurrentServiceTimeGetting;
        TimeSpan ValidityTimeout { get; set; }
        DateTimeRange CurrentServiceTime { get; }
    }
}
