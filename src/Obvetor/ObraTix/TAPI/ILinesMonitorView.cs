/*
 * Contract for a view of line activity: it refreshes lines and calls, raises and updates per-call
 * alerts, transfers calls and closes itself.
 */
namespace Obvetor.ObraTix.TAPI
{
    public interface ILinesMonitorView
    {
        bool MonitorClosed { get; }
        bool IsVisible { get; }
        void RefreshView();
        void RefreshCall(Call c);
        void NewCallAlert(Call c);
        void UpdateAlert(Call c);
        bool IsAlertVisible(Call c);
        void TransferCallToOU(Call sourceCall, long ouId);
        void Transfer(Call c, string number);
        void CloseMonitor();
    }
}
