/*
 * Groups three lists that are shown together: mobile flow steps, parallel approval states and
 * mobile reviews. None of them is initialized, so each stays null until assigned, and any view
 * that reads them must allow for null.
 */
using Dalnoro.SharedConcepts.DtoMobile;
using System.Collections.Generic;

namespace Dalnoro.Web.Models.ViewModels
{

    public class FlowViewModel
    {
        #region Props
        private List<DtoMobileFlow> _requestFlow;

        public List<DtoMobileFlow> RequestFlows
        {
            get { return _requestFlow; }
            set { _requestFlow = value; }
        }


        private List<DtoParallelApproveState> _parallelApproveState;


        public List<DtoParallelApproveState> ParallelApproveState
        {
            get { return _parallelApproveState; }
            set { _parallelApproveState = value; }
        }
        private List<DtoMobileReview> _mobileReview;

        public List<DtoMobileReview> MobileReview
        {
            get { return _mobileReview; }
            set { _mobileReview = value; }
        }


        #endregion
    }
}
