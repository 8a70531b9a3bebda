/*
 * Pairs a service number with a reach time, leaving out NewService's other fields.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewServiceReachTime
    {
        public int ServiceNumber { get; set; }

        public int ServiceReachTime { get; set; }
    }
}
