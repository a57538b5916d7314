using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;

namespace _norvoNo
{
    /// <summary>
    /// Watches for a simulator by process name. Once started it looks for the process every
    /// second: when the process appears it reports ApplicationStarted and
    /// ApplicationInitializationStarted, then calls the check function on each tick until it
    /// returns true (ApplicationInitialized); when the process goes away it reports
    /// ApplicationStopped and waits for it again. ApplicationTicked fires on each tick while still
    /// waiting, for the status text's ellipsis. GlobalTimerTicked is one shared half-second beat for
    /// every animated label, running from the first monitor built. The name is matched the way
    /// Process.GetProcessesByName matches it: the executable name without ".exe".
    /// </summary>
    public class ApplicationMonitor
    {
        private const int CheckIntervalMs = 1000;
        private const int GlobalIntervalMs = 500;

        private static System.Timers.Timer globalTimer;
        public static event Action GlobalTimerTicked;

        public event Action ApplicationMonitoringStarted;
        public event Action ApplicationMonitoringStopped;
        public event Action ApplicationStarted;
        public event Action ApplicationStopped;
        public event Action ApplicationInitializationStarted;
        public event Action ApplicationInitialized;
        public event Action ApplicationTicked;

        private readonly string processName;
        private readonly PublicFunctions publicFunctions;
        private readonly Func<bool> check;
        private readonly System.Timers.Timer timer;
        private readonly object tickLock = new object();
        private bool initialized;

        public bool IsMonitoring { get; private set; }
        public bool IsRunning { get; private set; }

        /// <summary>
        /// With a synchronizingObject (a form) the events are raised on its thread; with null they
        /// are raised on a thread-pool thread.
        /// </summary>
        public ApplicationMonitor(string processName, PublicFunctions publicFunctions, Func<bool> check, ISynchronizeInvoke synchronizingObject = null)
        {
            this.processName = processName;
            this.publicFunctions = publicFunctions;
            this.check = check;
            timer = new System.Timers.Timer(CheckIntervalMs) { AutoReset = true, SynchronizingObject = synchronizingObject };
            timer.Elapsed += (s, e) => Tick();

            if (globalTimer == null)
            {
                globalTimer = new System.Timers.Timer(GlobalIntervalMs) { AutoReset = true, SynchronizingObject = synchronizingObject };
                globalTimer.Elapsed += (s, e) => GlobalTimerTicked?.Invoke();
                globalTimer.Start();
            }
        }

        public void Start()
        {
            if (IsMonitoring) return;
            IsMonitoring = true;
            ApplicationMonitoringStarted?.Invoke();
            timer.Start();
        }

        /// <summary>
        /// Stopping forgets the process, so a later Start reports it as started again and runs the
        /// check anew.
        /// </summary>
        public void Stop()
        {
            if (!IsMonitoring) return;
            timer.Stop();
            lock (tickLock)
            {
                IsMonitoring = false;
                IsRunning = false;
                initialized = false;
            }
            ApplicationMonitoringStopped?.Invoke();
        }

        /// <summary>
        /// A tick that arrives while the previous one is still running (a slow check) is skipped.
        /// </summary>
        private void Tick()
        {
            if (!Monitor.TryEnter(tickLock)) return;
            try
            {
                if (!IsMonitoring) return;

                bool running = IsProcessRunning();
                if (running && !IsRunning)
                {
                    IsRunning = true;
                    initialized = false;
                    ApplicationStarted?.Invoke();
                    ApplicationInitializationStarted?.Invoke();
                }
                else if (!running && IsRunning)
                {
                    IsRunning = false;
                    initialized = false;
                    ApplicationStopped?.Invoke();
                }

                if (IsRunning && !initialized && (check == null || check()))
                {
                    initialized = true;
                    ApplicationInitialized?.Invoke();
                }

                if (!initialized) ApplicationTicked?.Invoke();
            }
            finally
            {
                Monitor.Exit(tickLock);
            }
        }

        private bool IsProcessRunning()
        {
            Process[] processes = Process.GetProcessesByName(processName);
            foreach (Process process in processes) process.Dispose();
            return processes.Length > 0;
        }
    }
}
