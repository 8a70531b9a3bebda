using MD.PersianDateTime;

namespace SelleZo.Data.Classes
{
    public static class PersianDateTimeExtensions
    {
        /// <summary>
        /// The date at the stored time of day: an hhmm integer, e.g. 1430 gives 14:30.
        /// </summary>
        public static PersianDateTime AddTimeFromInt(this PersianDateTime date, int time)
        {
            return date.AddHours(time / 100).AddMinutes(time % 100);
        }
    }
}
