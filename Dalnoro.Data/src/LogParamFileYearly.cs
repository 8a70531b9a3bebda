/*
 * Holds one logged change with no behaviour of its own. The first block of properties records who
 * made the change, in which application, when, and its ChangeType. The second block holds the
 * values of the row named by ParamFileYearlyId.
 */
using Dalnoro.ServiceShared;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace Dalnoro.Data
{
    public class LogParamFileYearly : EntityBaseType 
    {
        public int Id { get;  set; }
        public Guid UserId { get; set; }
        public int ApplicationId { get;  set; }
        public string Username { get;  set; }
        public string AdditionalInformation { get;  set; }
        public DateTime ChangeDate { get;  set; }
        public short ChangeType { get;  set; }

        public int ParamFileYearlyId { get;  set; }
        public int Year { get;  set; }
        public int MaxMonthlyEste { get;  set; }
        public int MaxYearlyEste { get;  set; }
        /// <summary>
        /// RamezanSDate and RamezanEDate are non-nullable, so an unset value reads as 0. The second
        /// pair below is nullable, so a row may carry no second range at all.
        /// </summary>
        public int RamezanSDate { get;  set; }
        public int RamezanEDate { get;  set; }
        public int BranchCode { get;  set; }
        public int? RamezanSDate2 { get;  set; }
        public int? RamezanEDate2 { get;  set; }
    }

}
