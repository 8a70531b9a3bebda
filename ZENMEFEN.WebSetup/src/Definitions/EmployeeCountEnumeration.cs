/*
 * Employee count tiers numbered in declaration order, not by size: UpTo100 is 8 and UpTo1500 is 9.
 */
namespace ZENMEFEN.WebSetup.Definitions
{
    public enum EmployeeCountEnumeration : int
    {
        UpTo200 = 1,
        UpTo500 = 2,
        UpTo1000 = 3,
        UpTo2000 = 4,
        UpTo3000 = 5,
        UpTo4000 = 6,
        Unlimited = 7,
        UpTo100 = 8,
        UpTo1500 = 9
    }
}
