/*
 * Holds two shapes of a request review. The full one carries the reviewer, status, date and name
 * back to clients. The reduced one holds only the fields a client sends when saving.
 */
using System;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoMobileReview
    {
        public DtoMobileReview()
        {

        }

        #region Props
        public int Id { get; set; }
        public int RequestId { get; set; }
        public string Description { get; set; }
        public bool IsShowPersonal { get; set; }
        public double ManagerEmpNo { get; set; }
        public double ReviewedByEmployeeId { get; set; }
        public short ReviewStatus { get; set; }
        public DateTime ReviewDate { get; set; }
        public string FullName { get; set; }
        #endregion

    }

    /// <summary>
    /// Has only Id, request, text and visibility flag; reviewer, status, date and name from
    /// DtoMobileReview are absent here.
    /// </summary>
    public class DtoMobileReviewForSave
    {
        public DtoMobileReviewForSave()
        {

        }

        #region Props
        public int Id { get; set; }
        /// <summary>
        /// Spelled RequestID here but RequestId in DtoMobileReview.
        /// </summary>
        public int RequestID { get; set; }
        public string Description { get; set; }
        public bool IsShowPersonal { get; set; }
        #endregion

    }
}
