using System;
using Obvetor.DBAccess.Exceptions;
using Obvetor.DBAccess.Facade;
using System.Threading;

namespace Obvetor.DBAccess.Implementation
{
    /// <summary>
    /// Klasa odpowiedzialna za synchronizacje daty oraz czasu z serwerem bazy danych.
    /// </summary>
    public class TimeChecker
    {
        /// <summary>
        /// Klasa pomocnicza pozwalajaca na uruchomienie oraz zatrzymanie watku sychronizacji.
        /// </summary>
        class SynchronizationThreadObject
        {
            /// <summary>
            /// Written by Close on the caller's thread and read by the loop on the synchronization
            /// thread; volatile makes the loop see the new value without relying on a cached copy.
            /// </summary>
            private volatile bool shouldStop;
            private TimeChecker timeChecker;
            private int synchronizationInterval;
            /// <summary>
            /// Konstruktor inicjujacy obiekt zatrzymujacy watek
            /// </summary>
            /// <param name="timeChecker">wskaznik na obiekt sprawdzajacy czas</param>
            /// <param name="synchronizationInterval">inetrwal sychronizacji w sekundach</param>
            public SynchronizationThreadObject(TimeChecker timeChecker, int synchronizationInterval)
            {
                this.timeChecker = timeChecker;
                this.synchronizationInterval = synchronizationInterval;
            }
            /// <summary>
            /// Uruchamia watek synchronizacji czasu.
            /// </summary>
            public void Start()
            {
                // Reset on every Start, so a stop requested before the thread actually runs is
                // lost and the loop proceeds.
                shouldStop = false;
                while (!shouldStop)
                {
                    try
                    {
                        // The interval is in seconds; a value above about 2,147,483 overflows the
                        // millisecond product, and a negative result makes Sleep throw, which ends
                        // the loop.
                        Thread.Sleep(synchronizationInterval * 1000);
                        // Checked again after the sleep so a stop requested during the wait skips
                        // one last round-trip to the server.
                        if (!shouldStop)
                        {
                            timeChecker.SynchronizeClock();
                        }
                    }
                    catch
                    {
                        // Any exception, including the ThreadAbortException raised by Close, ends
                        // the loop for good; synchronization does not restart on its own.
                        break;
                    }
                }
            }
            /// <summary>
            /// Wysyla zadanie zatrzymania procesu synchronizacji czasu.
            /// </summary>
            public void RequestStop()
            {
                shouldStop = true;
            }
        }


        // jest to stala wartosc krytycznej roznicy czasu w sekundach. jezeli roznica jest wieksza, wtedy nie jest
        // zwracana wartosc DateTime a wyrzucany jest wyjatek TimeCrashException.
        private const long TimeCrashThreshold = 60L;

        // zmienne przechowujace stan z ostatniej synchornizacji
        private ObvetorDBAccess dbAccess;
        /// <summary>
        /// Server UTC time in ticks at the last successful synchronization; GetDateTime
        /// extrapolates forward from this point.
        /// </summary>
        private long lastServerTime;
        /// <summary>
        /// Environment.TickCount in milliseconds taken at the same moment as lastServerTime.
        /// TickCount wraps about every 24.9 days, and the int subtraction in CalculateTime depends
        /// on that wrap staying within range.
        /// </summary>
        private long lastMachineTime;
        /// <summary>
        /// Highest time handed out so far; it keeps GetDateTime from going backwards after a
        /// resync.
        /// </summary>
        private long lastTimePublished;
        Thread synchronizationThread;
        SynchronizationThreadObject synchronizationThreadObject;
        /// <summary>
        /// Konstruktor obiektu TimeChecker.
        /// </summary>
        /// <param name="dbAccess">egzemplarz klasy DBAccess</param>
        public TimeChecker(ObvetorDBAccess dbAccess)
        { 
            this.dbAccess = dbAccess; 
        }

        /// <summary>
        /// Inicjuje przy uzyciu synchronizowania czasu.
        /// </summary>
        public void Initialize(int synchronizationInterval)
        {
            // wykonuje synchronzacje
            if (!SynchronizeClock())
            {
                // jezeli nie uda sie wykonac synchronizacji to inicjuje zmienne ogolnymi danymi.
                lastServerTime = DateTime.UtcNow.Ticks;
                // Used in place of server time when the first sync fails, so business time then
                // follows the local UTC clock until a later sync succeeds.
                lastMachineTime = Environment.TickCount;
            }
            synchronizationThreadObject = new SynchronizationThreadObject(this, synchronizationInterval);
            synchronizationThread = new Thread(new ThreadStart(synchronizationThreadObject.Start));
            synchronizationThread.Name = "SynchronizationThread";
            synchronizationThread.Start();
            // Blocks until the thread is running, so Close called straight after Initialize finds
            // a live thread to stop.
            while (synchronizationThread.IsAlive != true)
                Thread.Sleep(20);
        }
        /// <summary>
        /// Zatrzymuje proces synchornizacji.
        /// </summary>
        public void Close()
        {
            // Close assumes Initialize has already run; otherwise synchronizationThreadObject is
            // null here.
            synchronizationThreadObject.RequestStop();
            if (synchronizationThread != null && synchronizationThread.IsAlive == true)
                synchronizationThread.Abort();
        }

        /// <summary>
        /// zewnetrzne wymuszanie synchronizacji
        /// </summary>

        public void ForceTimeSynchronization()
        {
            SynchronizeClock();
        }

        /// <summary>
        /// Zwraca wyznaczony czas.
        /// </summary>
        public DateTime GetDateTime()
        {
            // Example: lastServerTime T, lastMachineTime 1000, TickCount now 3500, giving T + 2500
            // ms, i.e. T + 25,000,000 ticks.
            long time = CalculateTime();
            if (time < lastTimePublished)
            {
                // jezeli stwierdzimy, ze aktualny czas systemowy jest wcześniejszy niz 
                // ostatnio zarejestrowany to oznacza, ze mamy do czynienia ze zmiana czasu 
                // lub synchornizacji czasu. 
                // Jezeli roznica jest mniejsza niz 60sekund, to nie zmienimy aktualnego czasu.
                // Jezeli roznica bedzie wieksza to zostanie wyrzucony wyjatek.
                if (lastTimePublished - time <= TimeCrashThreshold * TimeSpan.TicksPerSecond) 
                {
                    // A step back of up to 60 s is absorbed by advancing 1 ms per call, so
                    // returned times stay strictly increasing until real time catches up.
                    lastTimePublished += TimeSpan.TicksPerMillisecond;
                    return new DateTime(lastTimePublished, DateTimeKind.Utc);
                }
                else
                {
                    // Only a step back of more than 60 s is reported here; a forward jump of any
                    // size is accepted without error.
                    throw new TimeCrashException("Zbyt duża różnica czasów przy synchronizacji z serwerem.");
                }
            }
            else
            {
                lastTimePublished = time;
            }
            return new DateTime(time, DateTimeKind.Utc);
        }

        /// <summary>
        /// Wykonuje synchronizacje czasu i daty z serwerem.
        /// </summary>
        public bool SynchronizeClock()
        {
            // Used only if the server call succeeds; on any failure the method returns false and
            // leaves the last state unchanged.
            long ticks = DateTime.UtcNow.Ticks;
            try
            {
                DateTime? date = null;
                try
                {
                    date = dbAccess.GetCurrentDate();
                }
                catch (Exception exc)
                {
                    // Connection failures are reported through the ConnectionError event. If a
                    // handler rethrows, the outer catch turns that into false.
                    dbAccess.RaiseConnectionError(dbAccess, exc);   
                }
                if (date.HasValue)
                    ticks = date.Value.Ticks;
                else
                    return false;
            }
            catch
            {
                return false;
            }

            lastServerTime = ticks;
            // Taken after the server call returns, so the query's latency counts as elapsed local
            // time, which makes later estimates slightly behind.
            lastMachineTime = Environment.TickCount;
            return true;
        }

        /// <summary>
        /// przelicza miedzy czasami serwera i maszyny i wyznacza wartosc w ticks szukanego czasu
        /// </summary>
        private long CalculateTime()
        {
            // The int difference handles one TickCount wrap correctly; it is widened to long only
            // after the subtraction.
            long machineDelta = unchecked(Environment.TickCount - (int)lastMachineTime);
            return lastServerTime + (machineDelta * TimeSpan.TicksPerMillisecond);
        }
    }
}
