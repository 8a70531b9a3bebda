namespace Dalnoro.Business.Shared.Cache
{
    public static class CacheTimeConversions
    {
        /// <summary>
        /// A count of minutes as seconds, as ShiftCache's end times are summed "converted from minutes
        /// to seconds".
        /// </summary>
        public static int ConvertMinuteToSecond(this int minutes)
        {
            return minutes * 60;
        }
    }
}
