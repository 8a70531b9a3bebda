using System;

namespace Dalnoro.SharedConcepts.WorkflowDto
{
    /// <summary>
    /// Display form of a duration held as a count of seconds (text), as hours:minutes:seconds.
    /// </summary>
    public static class DurationHelper
    {
        public static string ConvertSecondsToString(string seconds)
        {
            if (!int.TryParse(seconds, out var totalSeconds))
                return string.Empty;
            var duration = TimeSpan.FromSeconds(totalSeconds);
            return string.Format("{0:00}:{1:00}:{2:00}", (int)duration.TotalHours, duration.Minutes, duration.Seconds);
        }
    }
}
