using MD.PersianDateTime;

namespace Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities
{
    public static class DateTimeExtension
    {
        /// <summary>
        /// Current local time in the Persian calendar, read anew on every call.
        /// </summary>
        public static PersianDateTime NowPersian()
        {
            return PersianDateTime.Now;
        }
    }
}
