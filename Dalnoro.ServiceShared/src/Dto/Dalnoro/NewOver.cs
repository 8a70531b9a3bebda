/*
 * Holds one employee overtime record with raw integer dates and durations, and exposes converted
 * views of them. Each converted property fills a private nullable cache from its raw counterpart
 * on the first get and returns that cache afterwards. Changing OverDate, IssueDate, LastModifyDate
 * or a duration after the first read therefore leaves the converted value stale unless its setter
 * is also used. The setters write the cache directly and skip conversion.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System;
using Dalnoro.Common;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewOver
    {
        /// <summary>
        /// These are caches for the converted properties below. Null means not yet computed, so the
        /// next get converts the raw value.
        /// </summary>
        private PersianDateTime? overDateStandardDatePersian;
        private PersianDateTime? issueDateStandardDatePersian;
        private PersianDateTime? lastModifyDateDatePersian;
        private int? overTimeStandardTime;
        private int? prevTimeStandardTime;
        private int? afterTimeStandardTime;
        private int? bainTimeStandardTime;
        private int? outOfWorkStandardTime;

        public int Id
        {
            get;
            set;
        }

        public long Emp_No { get; set; }

        public int? OverTime
        {
            get;
            set;
        }
        public int? PrevTime
        {
            get;
            set;
        }
        public int? AfterTime
        {
            get;
            set;
        }
        public int IssueDate
        {
            get;
            set;
        }
        public Guid UserId
        {
            get;
            set;
        }
        public DateTime LastModifyDate
        {
            get;
            set;
        }
        public int? BainTime
        {
            get;
            set;
        }
        public int OverDate
        {
            get;
            set;
        }
        public DateTime OverDateStandard
        {
            get;
            set;
        }
        public int OutOfWork
        {
            get;
            set;
        }


        #region ConvertDate
        /// <summary>
        /// Parses the integer OverDate through PersianDateTime.Parse on first access. The setter
        /// only takes a non-nullable value, so once this is read or set, the cache can't be cleared
        /// to force a reparse.
        /// </summary>
        public PersianDateTime OverDateStandardDatePersian
        {
            get
            {
                if (overDateStandardDatePersian == null)
                    overDateStandardDatePersian = PersianDateTime.Parse(OverDate);
                return overDateStandardDatePersian.Value;
            }
            set { overDateStandardDatePersian = value; }
        }

        public PersianDateTime IssueDateStandardDatePersian
        {
            get
            {
                if (issueDateStandardDatePersian == null)
                    issueDateStandardDatePersian = PersianDateTime.Parse(IssueDate);
                return issueDateStandardDatePersian.Value;
            }
            set { issueDateStandardDatePersian = value; }
        }

        /// <summary>
        /// Built from LastModifyDate with the PersianDateTime constructor instead of parsing, since
        /// the source is already a DateTime.
        /// </summary>
        public PersianDateTime LastModifyDateDatePersian
        {
            get
            {
                if (lastModifyDateDatePersian == null)
                    lastModifyDateDatePersian = new PersianDateTime(LastModifyDate);
                return lastModifyDateDatePersian.Value;
            }
            set { lastModifyDateDatePersian = value; }
        }
        /// <summary>
        /// Converts OverTime to minutes through ConvertTimeDurationToMinutes. Assigning null here
        /// clears the cache, so the next read converts OverTime again.
        /// </summary>
        public int? OverTimeStandardTime
        {
            get
            {
                if (overTimeStandardTime == null)
                    overTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(OverTime);
                return overTimeStandardTime;
            }
            set { overTimeStandardTime = value; }
        }
        public int? PrevTimeStandardTime
        {
            get
            {
                if (prevTimeStandardTime == null)
                    prevTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(PrevTime);
                return prevTimeStandardTime;
            }
            set { prevTimeStandardTime = value; }
        }
        public int? AfterTimeStandardTime
        {
            get
            {
                if (afterTimeStandardTime == null)
                    afterTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(AfterTime);
                return afterTimeStandardTime;
            }
            set { afterTimeStandardTime = value; }
        }
        public int? BainTimeStandardTime
        {
            get
            {
                if (bainTimeStandardTime == null)
                    bainTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(BainTime);
                return bainTimeStandardTime;
            }
            set { bainTimeStandardTime = value; }
        }
        /// <summary>
        /// Unlike the other duration views this one is non-nullable, and it returns the cache's
        /// Value after converting the non-nullable OutOfWork.
        /// </summary>
        public int OutOfWorkStandardTime
        {
            get
            {
                if (outOfWorkStandardTime == null)
                    outOfWorkStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(OutOfWork);
                return outOfWorkStandardTime.Value;
            }
            set { outOfWorkStandardTime = value; }
        }
        #endregion

        /// <summary>
        /// Joins the main fields into one dash-separated line. Null durations come out empty
        /// because string.Format writes null arguments as empty text. UserId, LastModifyDate,
        /// BainTime and OverDateStandard are left out.
        /// </summary>
        public override string ToString()
        {
            string format = "Id:{0}-EmpNo:{1}-Date:{2}-Prev:{3}-After:{4}-Time:{5}-Out:{6}-Issue:{7}";
            // The array order fixes what each placeholder shows: Time shows OverTime, and Date
            // shows the raw OverDate integer. For example, Id 3, Emp_No 12, OverDate 5 starts
            // Id:3-EmpNo:12-Date:5.
            object[] obs = new object[8]{Id,Emp_No,OverDate,PrevTime,AfterTime,OverTime,OutOfWork,IssueDate};
            return string.Format(format,obs);
        }
    }

}
