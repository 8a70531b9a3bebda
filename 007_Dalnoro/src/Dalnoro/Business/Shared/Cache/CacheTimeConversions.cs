using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.Business.Shared.Cache
{
    public static class CacheTimeConversions
    {
        /// <summary>
        /// Reads a stored hhmm time (its "minute" and "second" places, as the date and time methods
        /// name them) as a count of minutes: 930 gives 570, as the entities' standard times do.
        /// </summary>
        public static int ConvertMinuteToSecond(this int time)
        {
            return time.ToMinute();
        }
    }
}
