/*
 * Holds a service's title, number, reach time and branch code; no unit for ServiceReachTime is set
 * here.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{ 
    public class NewService
    {
        public string Title { get; set; }
        public int  ServiceReachTime { get; set; }
        public int  BranchCode { get; set; }
        public int ServiceNumber { get; set; }
    }
}
