/*
 * Lists four chart layouts, numbered 0 to 3 in declaration order.
 */
namespace Dalnoro.Report.Base
{
    public enum ChartTypeEnum
    {
        MonthInX,
        YearInX,
        KarkardInXByMonth,
        KarkardInXByYear
    }
}
