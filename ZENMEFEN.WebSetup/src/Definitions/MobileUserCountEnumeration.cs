/*
 * The same tiers as the employee count plus Zero = 0, so a default value names Zero.
 */
namespace ZENMEFEN.WebSetup.Definitions
{
    public enum MobileUserCountEnumeration : int
    {
        Zero = 0,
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
