/*
 * Calls three stored procedures for the reviews attached to a workflow request: one lists the
 * manager reviews, one inserts a review and one updates one. These calls run directly on the
 * shared Connection property rather than on a GetConnection result inside a using block. Insert
 * and Update stamp the current local time and send the None review status as sysUserId.
 */
using Dapper;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.DtoMobile;
using WorkFlows.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    public class WorkflowReviewBusinessObject : SharedBaseBusinessObject
    {
        public WorkflowReviewBusinessObject(SqlConnection connection) : base(connection)
        {

        }

        public List<DtoMobileReview> GetManagerReviewsByRequestId(int requestId, bool isShowPersonFilter)
        {
            // The timeout is in seconds, so 100000 lets the procedure run for more than a day;
            // results are fully buffered before ToList.
            return Connection.Query<DtoMobileReview>("WF_GetManagerReviewsByRequestId", param: new
            {
                requestId = requestId,
                isShowPersonFilter = isShowPersonFilter

            }, commandType: CommandType.StoredProcedure, buffered: true, commandTimeout: 100000).ToList();
        }

        /// <summary>
        /// Returns the affected-row count ADO.NET reports for the procedure, which is -1 if the
        /// procedure turns row counting off.
        /// </summary>
        public int Insert(int requestId,string  description,bool isShowPersonal, int emp_No)
        {
            return Connection.Execute("WF_ReviewsInsert", param: new
            {
                requestId= requestId,
                empNo= emp_No,
                description = description,
                // The procedure's fourth value: a manager's review is saved with status None, as
                // 009's review form saves it (the other version's BaseSysUserId stands nowhere).
                sysUserId =(short)ReviewStatusEnum.None,
                surveyDate = DateTime.Now,
                IsShowPersonal= isShowPersonal
                

            }, commandType: CommandType.StoredProcedure);
        }

        /// <summary>
        /// Takes the same parameters as Insert, with reviewId in place of requestId; surveyDate is
        /// reset to the time of each edit.
        /// </summary>
        public int Update(int reviewId, string description, bool isShowPersonal, int emp_No)
        {
            return Connection.Execute("WF_ReviewsUpdate", param: new
            {
                reviewId = reviewId,
                empNo = emp_No,
                description = description,
                sysUserId = (short)ReviewStatusEnum.None,
                surveyDate = DateTime.Now,
                IsShowPersonal = isShowPersonal


            }, commandType: CommandType.StoredProcedure);
        }
    }
}
