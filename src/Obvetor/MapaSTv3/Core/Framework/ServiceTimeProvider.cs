using System;
using Obvetor.Geo.Common;

namespace Obvetor.MapaSTv3.Core.Framework
{
    /// <summary>
    /// Asks its handlers for the current service time window and keeps the answer for
    /// ValidityTimeout; an unanswered request gives null and is asked again next time.
    /// </summary>
    public class ServiceTimeProvider : IServiceTimeProvider
    {
        private DateTimeRange currentServiceTime;
        private DateTime currentServiceTimeGot;

        public event EventHandler<ValueEventArgs<DateTimeRange>> CurrentServiceTimeGetting;

        public TimeSpan ValidityTimeout { get; set; } = TimeSpan.FromMinutes(1);

        public DateTimeRange CurrentServiceTime
        {
            get
            {
                if (currentServiceTime == null || DateTime.Now - currentServiceTimeGot > ValidityTimeout)
                {
                    var args = new ValueEventArgs<DateTimeRange>();
                    CurrentServiceTimeGetting?.Invoke(this, args);
                    currentServiceTime = args.Value;
                    currentServiceTimeGot = DateTime.Now;
                }
                return currentServiceTime;
            }
        }
    }
}
