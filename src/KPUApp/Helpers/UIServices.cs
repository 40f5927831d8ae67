/*
 * Shows a wait cursor over the whole application and clears it automatically once the WPF
 * dispatcher goes idle, so callers need not reset it.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace KPUApp.Helpers
{
    public static class UIServices
    {
        private static bool IsBusy = false;
        public static void SetNonBusyState()
        {
            SetBusyState(false);
        }
        public static void SetBusyState()
        {
            SetBusyState(true);
        }
        private static void SetBusyState(bool busy)
        {
            // Repeat calls with the current state do nothing, so no second timer starts while
            // already busy.
            if (busy != IsBusy)
            {
                IsBusy = busy;
                Mouse.OverrideCursor = busy ? Cursors.Wait : null;

                if (IsBusy)
                {
                    // This constructor starts the timer at once; with a zero interval it ticks at
                    // ApplicationIdle priority, after queued work is done.
                    new DispatcherTimer(TimeSpan.FromSeconds(0), DispatcherPriority.ApplicationIdle, dispatcherTimer_Tick, Application.Current.Dispatcher);
                }
            }
        }
        private static void dispatcherTimer_Tick(object sender, EventArgs e)
        {
            var dispatcherTimer = sender as DispatcherTimer;
            if (dispatcherTimer != null)
            {
                SetBusyState(false);
                dispatcherTimer.Stop();
            }
        }
    }
}
