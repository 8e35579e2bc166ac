/*
 * Adds up elapsed time over repeated start/stop measurements in static state, so only one
 * measurement runs at a time in the process. StartRecord throws while the stopwatch is running.
 * StopRecord adds the elapsed ticks and counts the run; Reset clears both totals.
 */
using System;
using System.Diagnostics;

namespace MelroTor
{
    public static class TimeMeter
    {
        private static int _currentCount = 0;
        private static long _currentTicks = 0;

        private static readonly Stopwatch Stopwatch = new Stopwatch();

        public static void StartRecord()
        {
            if (Stopwatch.IsRunning)
            {
                throw new Exception("TimeMeter уже гдето используется");
            }

            Stopwatch.Start();
        }

        public static void StopRecord()
        {
            Stopwatch.Stop();
            var lastTicks = Stopwatch.Elapsed.Ticks;
            Stopwatch.Reset();
            _currentTicks += lastTicks;
            _currentCount++;
        }

        /// <summary>
        /// Needs at least one StopRecord since the last Reset, because a zero count makes the
        /// integer division throw.
        /// </summary>
        public static TimeSpan AverageTime => new TimeSpan(_currentTicks / _currentCount);
        public static TimeSpan SumTime => new TimeSpan(_currentTicks);

        public static void Reset()
        {
            _currentTicks = 0;
            _currentCount = 0;
        }
    }
}
