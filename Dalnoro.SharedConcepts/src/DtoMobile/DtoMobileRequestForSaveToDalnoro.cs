/*
 * Reports the outcome of saving a mobile request: which request it was, the approval state it
 * reached, and whether the save succeeded.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;


namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoMobileRequestForSaveToDalnoro
    {
        public DtoMobileRequestForSaveToDalnoro()
        {

        }

        #region Props
        public int RequestId { get; set; }
        public ApproveStateEnum ApproveState { get; set; }
        public bool IsOk { get; set; }
        public string Message { get; set; }
        /// <summary>
        /// The OperationResultStatus value that goes with Message.
        /// </summary>
        public OperationResultStatus ErrorOrWarning { get; set; }
        #endregion
    }
}
