/*
 * Keeps every number in the configured dialing list on a call. After Start, a one-second timer
 * checks each number against the dashboard grid and dials any number that is not active there, at
 * most about once per ten seconds per number. The first GetInstance call builds the single
 * instance, which fixes the dashboard and the number list. Stop ends the timer, and a later Start
 * builds a fresh one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using log4net;
using pjsua2xamarin;

namespace LanlaTec
{
    class CallMonitorService
    {
        // Thread-safe singleton instance
        private static CallMonitorService _instance;
        private static readonly object _lock = new object();

        private System.Timers.Timer monitorTimer;
        private DashBoard dashBoard;
        private static readonly ILog log = LogManager.GetLogger(typeof(CallMonitorService));

        /// <summary>
        /// Returns the singleton instance of CallMonitorService (thread-safe)
        /// </summary>
        public static CallMonitorService GetInstance(DashBoard dashboard)
        {
            lock (_lock)
            {
                if (_instance == null)
                {
                    // Later calls return this instance and ignore their dashboard argument.
                    _instance = new CallMonitorService(dashboard);
                }
                return _instance;
            }
        }

        /// <summary>
        /// Read once when the singleton is built; later changes to dailinglist are not seen. Empty
        /// entries are dropped, and duplicates are dialed independently but share one throttle key.
        /// </summary>
        private List<string> requiredNumbers = ConfigureProperties.dailinglist
            .Split(',')
            .Select(x => x.Trim()) // removes spaces
            .Where(x => x != "")
            .ToList();
        /// <summary>
        /// Holds the time of the last dial for each number; a number with no entry is dialed on its
        /// first tick without a grid match.
        /// </summary>
        private Dictionary<string, DateTime> lastCallAttempt = new Dictionary<string, DateTime>();
        private CallMonitorService(DashBoard dashboard)
        {
            dashBoard = dashboard;
        }

        public void Start()
        {
            // Elapsed fires on a thread-pool thread, not the form's UI thread, so the grid check
            // and dialing run off the UI thread.
            monitorTimer = new System.Timers.Timer(1000); // 1 second
            monitorTimer.Elapsed += MonitorCalls;
            monitorTimer.AutoReset = true;
            monitorTimer.Start();
        }

        public void Stop()
        {
            monitorTimer?.Stop();
            monitorTimer?.Dispose();
        }

        // Called every second
        private void MonitorCalls(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                foreach (string number in requiredNumbers)
                {
                    // An exception from the grid check ends this tick's loop, so the remaining
                    // numbers wait for the next tick; dial errors are caught inside RetryCall and
                    // do not stop the loop.
                    if (!dashBoard.IsNumberActiveInGrid(number))
                    {
                        RetryCall(number);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("error in function IsNumberActiveInGrid:  Error:" + ex.ToString());
            }
        }

        private void RetryCall(string number)
        {
            try
            {
                // The elapsed time must exceed 10 seconds. With a dial at t=0 and whole-second
                // ticks, t=10 gives exactly 10 and is skipped, so the next dial comes at t=11.
                if (!lastCallAttempt.ContainsKey(number) || (DateTime.Now - lastCallAttempt[number]).TotalSeconds > 10)
                {
                    TelephonyApplication.MakeCall(number, "", number);
                    // The time is stamped only after MakeCall returns, so a call that throws is
                    // tried again on the next tick.
                    lastCallAttempt[number] = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                log.Error("error in function IsNumberActiveInGrid:  Error:" + ex.ToString());
            }
        }
    }
}
