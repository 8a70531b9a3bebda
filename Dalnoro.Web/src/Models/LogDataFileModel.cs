/*
 * Carries one logged edit record, with who made the edit, when, which employee and date it
 * concerns, and the time, status, duration and previous-day values before and after it. Most
 * numeric values come with a string counterpart that names that numeric property through
 * SourcePropertyName, so the validation attributes on the text can refer back to the number.
 */
using System;
using System.Web;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Support;

namespace Dalnoro.Web.Models
{
    public class LogDataFileModel
    {
        public Int64 Id { get; set; }
        public Guid UserId { get; set; }
        public Int16 ApplicationId { get; set; }
        public string Username { get; set; }
        public string AddictionInformation { get; set; }

        /// <summary>
        /// ColumnName gives the column label for the formatted text, which can differ from the
        /// property name, as EditTimeFormatted below is labelled EditHour.
        /// </summary>
        [PersianDateValidation(SourcePropertyName = "EditDate")]
        [ColumnName("EditDate")]
        [RequiredValidation("")]
        public string EditDateFormatted { get; set; }
        public Int32 EditDate { get; set; }

        [TimeValidation(SourcePropertyName = "EditTime")]
        [ColumnName("EditHour")]
        public string EditTimeFormatted { get; set; }
        public Int32 EditTime { get; set; }
 

        [PersianDateValidation(SourcePropertyName = "IoDate")]
        [ColumnName("IoDate")]
        public string IoDateFormatted { get; set; }        
        public Int32 IoDate { get; set; }
        public Int32 Emp_No { get; set; }

        [TimeValidation(SourcePropertyName = "OldTime")]
        [ColumnName("OldIoHour")]
        public string OldTimeFormatted { get; set; }
        
        /// <summary>
        /// The Old and New values here and below are nullable, so either side of an edit can be
        /// left without a value.
        /// </summary>
        public Int32? OldTime { get; set; }

        [TimeValidation(SourcePropertyName = "NewTime")]
        [ColumnName("NewIoHour")]
        public string NewTimeFormatted { get; set; }
        public Int32? NewTime { get; set; }
        public Int16? OldStatus { get; set; }
        public Int16? NewStatus { get; set; }

        [ColumnName("OldDuration")]
        [TimeValidation(SourcePropertyName = "OldDuration")]
        public string OldDurationTimeFormatted { get; set; }
        public Int32? OldDuration { get; set; }
        
        [ColumnName("NewDuration")]
        [TimeValidation(SourcePropertyName = "NewDuration")]
        public string NewDurationTimeFormatted { get; set; }
        public Int32? NewDuration { get; set; }
        /// <summary>
        /// OldPrevDay and NewPrevDay are nullable flags with no formatted text or validation
        /// attribute paired to them.
        /// </summary>
        public Boolean? OldPrevDay { get; set; }
        public Boolean? NewPrevDay { get; set; }
    }
}
