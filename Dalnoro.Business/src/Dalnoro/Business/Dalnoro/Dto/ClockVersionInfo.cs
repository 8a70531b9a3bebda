/*
 * Derives from ClockOperationResult and adds no state of its own.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class ClockVersionInfo : ClockOperationResult
    {
        public ClockVersionInfo()
        {
        }
    }
}
