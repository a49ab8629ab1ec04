/*
 * Checks whether the current local time of day falls inside a configured daily window. A disabled
 * setting always counts as active, and the window may wrap past midnight.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Newtonsoft.Json;

namespace ZendaNex
{
    public static class OffPeakSettingsExtensions
    {
        public static bool GetIsWindowActive(this OffPeakSettings settings)
        {
            return settings.GetIsWindowActive(TimeSpan.Zero);
        }

        public static bool GetIsWindowActive(this OffPeakSettings settings, TimeSpan gracePeriod)
        {
            if (!settings.IsEnabled)
                return true;

            var now = DateTime.Now.TimeOfDay;
            var begin = settings.Begin;
            var end = settings.End;

            // Same-day window. With Begin 01:00, End 05:00 and a 10-minute grace, 01:00 to 04:50
            // is active.
            if (begin < end)
                return (begin <= now) && (now <= end - gracePeriod);

            // Wrapped window, which also covers Begin equal to End. With Begin 22:00 and End
            // 06:00, 23:00 passes through begin < now, and 05:00 passes through now < end.
            return (now < end - gracePeriod) || (begin < now);
        }
    }

    public class OffPeakSettings
    {
        [JsonProperty("IsEnabled")]
        public bool IsEnabled { get; set; }

        [JsonProperty("Begin")]
        public TimeSpan Begin { get; set; }

        [JsonProperty("End")]
        public TimeSpan End { get; set; }
    }
}
