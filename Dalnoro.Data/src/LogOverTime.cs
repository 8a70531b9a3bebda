using ServiceShared;
using System;

namespace Dalnoro.Data
{
    /// <summary>
    /// Audit row for an authorised overtime period, pointing at it through OverTimeId. The period
    /// runs from StartTime plus AddedDay to EndTime plus EndAddedDay. Unlike LogOver, IssueDate
    /// here is a datetime, not an int. EzReasonId may be null when no reason is linked.
    /// </summary>
    public class LogOverTime : EntityBaseType
    {
        //1 Id bigint
        public System.Int64 Id { set; get; }
        
        //100 UserId uniqueidentifier
        public System.Guid UserId { set; get; }
        
        //101 ApplicationId int
        public System.Int32 ApplicationId { set; get; }
        
        //102 Username nvarchar(100)
        public System.String Username { set; get; }
        
        //2 ChangeType smallint
        public System.Int16 ChangeType { set; get; }
        
        //103 ChangeDate datetime
        public System.DateTime ChangeDate { set; get; }
        
        //11 AdditionalInformation nvarchar
        public System.String AdditionalInformation { set; get; }
        
        //3 OverTimeId int
        public System.Int32 OverTimeId { set; get; }
        
        //4 Emp_No int
        public System.Int32 Emp_No { set; get; }
        
        //104 OverDate int
        public System.Int32 OverDate { set; get; }
        
        //105 OverDateStandard datetime
        public System.DateTime OverDateStandard { set; get; }
        
        //5 StartTime int
        public System.Int32 StartTime { set; get; }
        
        //6 EndTime int
        public System.Int32 EndTime { set; get; }
        
        //7 AddedDay int
        public System.Int32 AddedDay { set; get; }
        
        //8 Mojaz bit
        public System.Boolean Mojaz { set; get; }
        
        //9 EzReasonId int
        public System.Int32? EzReasonId { set; get; }
        
        //10 IssueDate datetime
        public System.DateTime IssueDate { set; get; }
        
        //106 Description nvarchar(500)
        public System.String Description { set; get; }
        
        //107 EndAddedDay int
        public System.Int32 EndAddedDay { set; get; }
        
        //108 BranchCode int
        public System.Int32 BranchCode { set; get; }

        /// <summary>
        /// ChangeDate, OverDateStandard and IssueDate all default to DateTime.MinValue, which a SQL
        /// datetime column cannot hold, so each must be set before a save.
        /// </summary>
        public LogOverTime()
        {
            
        }
    }
}
