/*
 * Tracks how far a queued recording has advanced. It stores elapsed time, estimated duration and
 * status, and derives a completion fraction from the first two.
 */
using Newtonsoft.Json;

namespace ZendaNex.Model
{
    public class RecordQueueItemProgress :  NotifyPropertyChanged
    {
        RecordingStatus status;
        long estimatedDuration;
        long? timeSinceStarted;

        public long? TimeSinceStarted
        {
            get { return timeSinceStarted; }
            set { SetField(ref timeSinceStarted, value); }
        }

        public long EstimatedDuration
        {
            get { return estimatedDuration; }
            set { SetField(ref estimatedDuration, value); }
        }

        public RecordingStatus Status
        {
            get { return status; }
            set { SetField(ref status, value); }
        }

        /// <summary>
        /// Returns a fraction clamped to the range 0 to 1. It returns 0 when there is no estimate
        /// or no start time. For example, 30 elapsed of 60 gives 0.5, and 90 of 60 gives 1.
        /// </summary>
        public double Percent
        {
            get 
            {
                if (estimatedDuration == 0 || !timeSinceStarted.HasValue)
                    return 0;

                double pct = (double)timeSinceStarted.Value / (double)estimatedDuration;
                if (pct > 1)
                    pct = 1;
                if (pct < 0)
                    pct = 0;

                return pct;
            }
        }
    }
}
