using MD.PersianDateTime;

namespace Dalnoro.ServiceShared
{
    /// <summary>
    /// The zero values the service's settings start from: zero for numbers and the first date the
    /// Persian calendar holds for dates.
    /// </summary>
    public static class NullEmptyZeroDefinations
    {
        public const int ZeroInt = 0;

        public const int ZeroValue = 0;

        public static PersianDateTime GetZero()
        {
            return PersianDateTime.MinValue;
        }
    }
}
