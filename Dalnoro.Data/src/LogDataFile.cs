/*
 * Holds one logged edit as plain settable properties, keyed by user, application, employee number
 * and branch, with the edited fields kept as paired Old and New values.
 */
#region using directives

using System;
using Dalnoro.SharedConcepts;

#endregion

namespace Dalnoro.Data
{
    public class LogDataFile : EntityBaseType
    {
        #region Constructor

        public LogDataFile()
        {
            
        }

        #endregion

        #region Prortperties 

        /// <summary>
        /// Id is long here, while the other log entities use int.
        /// </summary>
        public long Id { get; set; }

        public Guid UserId { get; set; }

        public int ApplicationId { get; set; }

        public string Username { get; set; }

        public string AddictionInformation { get; set; }

        /// <summary>
        /// EditDate, IoDate and EditTime are ints rather than DateTime, so their encoding is set by
        /// whatever fills them.
        /// </summary>
        public int EditDate { get; set; }

        public int IoDate { get; set; }

        public int Emp_No { get; set; }

        /// <summary>
        /// Each Old/New pair is nullable, so either side can hold no value, unlike the non-nullable
        /// date, time and employee fields.
        /// </summary>
        public Nullable<int> OldTime { get; set; }

        public Nullable<int> NewTime { get; set; }

        public Nullable<short> OldStatus { get; set; }

        public Nullable<short> NewStatus { get; set; }

        public int EditTime { get; set; }

        public Nullable<int> OldDuration { get; set; }

        public Nullable<int> NewDuration { get; set; }

        public Nullable<bool> OldPrevDay { get; set; }

        public Nullable<bool> NewPrevDay { get; set; }

        public Nullable<short> OldVT { get; set; }

        public Nullable<short> NewVT { get; set; }

        public Nullable<bool> OldAC { get; set; }

        public Nullable<bool> NewAC { get; set; }

        public int BranchCode { get; set; }

        #endregion
    }
}
