using System;
using ServiceShared;

namespace Dalnoro.Data
{
    /// <summary>
    /// Audit row for a leave or mission request. Each property mirrors a column, and the existing
    /// comments give its ordinal and SQL type. The int date fields sit beside nullable datetime
    /// twins, so a row may carry only the int form. E_Date and Inc_Type are nullable and may be
    /// absent.
    /// </summary>
    public class LogMorMam : EntityBaseType
    {
        //105 Id int
        public System.Int32 Id { set; get; }
        
        //100 UserId uniqueidentifier
        public System.Guid UserId { set; get; }
        
        //101 ApplicationId int
        public System.Int32 ApplicationId { set; get; }
        
        //102 Username nvarchar(100)
        public System.String Username { set; get; }
        
        //103 AdditionalInformation nvarchar(max)
        public System.String AdditionalInformation { set; get; }
        
        //104 ChangeDate datetime
        public System.DateTime ChangeDate { set; get; }
        
        //2 ChangeType smallint
        public System.Int16 ChangeType { set; get; }
        
        //108 RefNumber bigint
        public System.Int64 RefNumber { set; get; }
        
        //3 Emp_No int
        public System.Int32 Emp_No { set; get; }
        
        //106 S_Date int
        public System.Int32 S_Date { set; get; }
        
        //107 S_DateStandard datetime
        public System.DateTime? S_DateStandard { set; get; }
        
        //4 E_Date int
        public System.Int32? E_Date { set; get; }
        
        //109 E_DateStandard datetime
        public System.DateTime? E_DateStandard { set; get; }
        
        //5 Requested int
        public System.Int32 Requested { set; get; }
        
        //110 StandardRequested int
        public System.Int32 StandardRequested { set; get; }
        
        //111 SerialNumber nvarchar(19)
        public System.String SerialNumber { set; get; }
        
        //6 Issue_Date int
        public System.Int32 Issue_Date { set; get; }
        
        //7 Type int
        public System.Int32 Type { set; get; }
        
        //8 Babat nvarchar(500)
        public System.String Babat { set; get; }
        
        //9 Inc_Type smallint
        public System.Int16? Inc_Type { set; get; }
        
        //112 BranchCode int
        public System.Int32 BranchCode { set; get; }

        /// <summary>
        /// Empty constructor leaves every field at its default, so ChangeDate is DateTime.MinValue
        /// until set, which a SQL datetime column cannot store.
        /// </summary>
        public LogMorMam()
        {
            
        }
    }
}
