using System;
using System.Timers;

namespace CountDown
{
    public class CountdownEndEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Counts down from m:ss once a second on a thread-pool thread, so Handler and CountdownEnd
    /// are called off the UI thread.
    /// </summary>
    public class CountDown
    {
        private readonly Timer timer = new Timer(1000);
        private readonly object sync = new object();
        private int secondsLeft;
        private bool ended = false;

        /// <summary>
        /// With autoToggle set, the countdown stops itself when it reaches 0:00.
        /// </summary>
        public bool autoToggle = false;

        /// <summary>
        /// Called on every tick, after the remaining time has moved.
        /// </summary>
        public ElapsedEventHandler Handler;

        /// <summary>
        /// Raised once, on the tick that reaches 0:00.
        /// </summary>
        public event EventHandler<CountdownEndEventArgs> CountdownEnd;

        public bool Running { get { return timer.Enabled; } }

        public CountDown(int minutes, int seconds)
        {
            secondsLeft = minutes * 60 + seconds;
            timer.AutoReset = true;
            timer.Elapsed += tick;
        }

        /// <summary>
        /// Starts a stopped countdown and stops a running one. A countdown that has reached 0:00
        /// does not start again.
        /// </summary>
        public void Toggle()
        {
            lock (sync)
                timer.Enabled = !timer.Enabled && !ended;
        }

        private void tick(object sender, ElapsedEventArgs e)
        {
            bool end;
            lock (sync)
            {
                // A tick already queued when the countdown was stopped is dropped.
                if (!timer.Enabled)
                    return;
                if (secondsLeft > 0)
                    secondsLeft--;
                end = !ended && secondsLeft == 0;
                ended |= end;
                if (end && autoToggle)
                    timer.Stop();
            }

            Handler?.Invoke(this, e);
            if (end)
                CountdownEnd?.Invoke(this, new CountdownEndEventArgs());
        }

        /// <summary>
        /// The remaining time as m:ss, for example 2:05.
        /// </summary>
        public override string ToString()
        {
            int left = secondsLeft;
            return string.Format("{0}:{1:00}", left / 60, left % 60);
        }
    }
}
