/*
 * Contract for the basic form surface used by the application: its GeoFrame, owner, title,
 * visibility, show and dialog calls, and closing events. It also starts a BackgroundWorker from
 * work and completion handlers plus an argument.
 */
namespace Obvetor.MapaSTv3.Gui.Forms
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Obvetor.MapaSTv3.Gui.Frames.Common;

    /// <summary>
    /// Udostępnia podstawowe właściwości i metody formularza.
    /// </summary>
    public interface IGeoForm
    {
        event FormClosingEventHandler FormClosing;

        event FormClosedEventHandler FormClosed;

        GeoFrame Frame { get; }

        new Form Owner { get; set; }

        new string Text { get; set; }

        new bool Visible { get; set; }

        new void Show();

        new void Show(IWin32Window owner);

        new DialogResult ShowDialog();

        new DialogResult ShowDialog(IWin32Window owner);

        void BringToFront();

        /// <summary>
        /// Returns the started worker; the display text, marquee, cancel button and shield flags
        /// shape how the running work is presented.
        /// </summary>
        BackgroundWorker StartBackgroundWorker(
            DoWorkEventHandler workMethod,
            RunWorkerCompletedEventHandler completedMethod,
            object workerArgument,
            string displayText,
            bool useMarquee,
            bool showCancelButton,
            bool completeMethodWithShield);
    }
}
