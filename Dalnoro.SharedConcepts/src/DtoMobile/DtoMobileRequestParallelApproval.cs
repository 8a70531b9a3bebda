/*
 * Adds a Duration and a StartDate to the members inherited from BaseCls, for parallel-approval
 * data sent to mobile clients.
 */
using System;
using WorkFlows.Model;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoMobileRequestParallelApproval : BaseCls
    {
        public DtoMobileRequestParallelApproval()
        {

        }
        #region Props
        public int Duration { get; set; }
        public DateTime StartDate { get; set; }
        #endregion
    }
}
