/*
 * Pairs a Month number with its NormalDaysCount, both plain ints.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class MonthNormalDay
    {
        public int Month { get; set; }
        public int NormalDaysCount { get; set; }
    }
}
