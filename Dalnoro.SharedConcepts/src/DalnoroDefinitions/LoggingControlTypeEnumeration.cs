/*
 * Three byte-based modes numbered 1 to 3. The default 0 has no member.
 */
namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    public enum LoggingControlTypeEnumeration:byte
    {
        ByDay = 1,
        ByCount = 2,
        ByCountWithClearingPercentage = 3
    }
}
