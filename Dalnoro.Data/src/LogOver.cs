using ServiceShared;
using System;

namespace Dalnoro.Data
{
    /// <summary>
    /// Audit row for an overtime entry, keyed by a bigint Id and pointing at the entry through
    /// OverId. The four time amounts are nullable, so a logged change may hold only some of them.
    /// OverDateStandard is not nullable here.
    /// </summary>
    public class LogOver : EntityBaseType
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
        
        //3 OverId int
        public System.Int32 OverId { set; get; }
        
        //4 Emp_No int
        public System.Int32 Emp_No { set; get; }
        
        //5 OverTime int
        public System.Int32? OverTime { set; get; }
        
        //6 PrevTime int
        public System.Int32? PrevTime { set; get; }
        
        //7 BainTime int
        public System.Int32? BainTime { set; get; }
        
        //8 AfterTime int
        public System.Int32? AfterTime { set; get; }
        
        //9 IssueDate int
        public System.Int32 IssueDate { set; get; }
        
        //10 AdditionalInformation nvarchar(100)
        public System.String AdditionalInformation { set; get; }
        
        //104 OverDate int
        public System.Int32 OverDate { set; get; }
        
        //105 OverDateStandard datetime
        public System.DateTime OverDateStandard { set; get; }
        
        //11 OutOfWork int
        public System.Int32 OutOfWork { set; get; }
        
        //106 BranchCode int
        public System.Int32 BranchCode { set; get; }

        /// <summary>
        /// Both datetime fields start at DateTime.MinValue, which a SQL datetime column rejects, so
        /// callers must set ChangeDate and OverDateStandard before saving.
        /// </summary>
        public LogOver()
        {
            
        }
    }
}
