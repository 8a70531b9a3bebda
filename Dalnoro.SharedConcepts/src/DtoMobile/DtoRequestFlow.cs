/*
 * Pairs a request's flow steps with its parallel approval states; both lists start null until
 * assigned.
 */
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoRequestFlow
    {
        public List<DtoMobileFlow> RequestFlows { get; set; }
        public List<DtoParallelApproveState> ParallelApproveState { get; set; }
    }
}
