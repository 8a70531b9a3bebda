/*
 * Two short-backed enumerations: chart kinds combining an optional Kartabl or Warden prefix with a
 * month, year or card-type grouping, and the callers themselves.
 */
namespace WorkFlows.Model.Enum
{
    public enum ChartTypeEnum : short
    {
        /// <summary>
        /// Unknown is -1, so ForKartablByMonth takes 0 and each later member counts up by one.
        /// </summary>
        Unknown=-1,
        ForKartablByMonth ,
        ForKartablByWfCardType ,
        ByMonth ,
        ByWfCardType ,
        ForWardenByMonth,
        ForWardenByWfCardType,
        ForKartablByYear ,
        ByYear ,
        ForWardenByYear ,
        ForKartablByMonthAndCardType,
        ForKartablByYearAndCardType,
        ByMonthAndCardType,
        ByYearAndCardType,
        ForWardenByMonthAndCardType,
        ForWardenByYearAndCardType
    }

    public enum ChartCallerEnum : short
    {
        Kartabl,
        Request,
        Warden
    }
}
