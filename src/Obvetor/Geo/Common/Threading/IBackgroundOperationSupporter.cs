using System.ComponentModel;

namespace Obvetor.Geo.Common.Threading
{
  /// <summary>
  /// Runs work on a BackgroundWorker with a progress display.
  /// </summary>
  public interface IBackgroundOperationSupporter
  {
    /// <summary>
    /// Whether the owner shows a busy state while work runs.
    /// </summary>
    bool BusyAppearance { get; set; }

    /// <summary>
    /// Obsluga nowego obiektu BackgroundWorker
    /// </summary>
    /// <param name="workMethod">Metoda, która zostanie wykonana w drugim wątku</param>
    /// <param name="completedMethod">Metoda wykonywana po zakończeniu wątku w wątku interfejsu</param>
    /// <param name="workerArgument">Argument przekazywany do argumentów metody wWorkId</param>
    /// <param name="progressText">Napis wyświetlany w progresbarze</param>
    /// <param name="useMarquee">Czy ma być animowany przesuwający się progresbar</param>
    /// <param name="showCancelButton">Czy mają być wyświetlane obronka Anuluj</param>
    /// <returns></returns>
    BackgroundWorker StartBackgroundWorker(DoWorkEventHandler workMethod, RunWorkerCompletedEventHandler completedMethod, object workerArgument, string progressText, bool useMarquee, bool showCancelButton, bool completedMethodWithShield);
  }
}
