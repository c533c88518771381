/*
 * Contract for a view that loads a date-ranged call log and focuses it.
 */
using System;

namespace Obvetor.ObraTix.TAPI
{
    public interface ITapiLogView
    {
        void LoadTapiLog(DateTime startDate, DateTime endDate);
        void FocusLog();
    }
}
