/*
 * Plain data class, derived from EntityBaseType, with no logic of its own: settable properties
 * pair change details (user, application, date, change type) with an employee number, spec code
 * and year, plus twelve nullable monthly values.
 */
using System;

namespace Dalnoro.Data
{
    public class LogEmpYearSpec : EntityBaseType
    {
        public LogEmpYearSpec()
        {
           
        }
        /// <summary>
        /// The properties through ChangeType describe the change itself, while those from Id onward
        /// hold the row's values.
        /// </summary>
        public int IdLog { get; set; }
        public System.Guid UserId { get; set; }
        public int ApplicationId { get; set; }
        public string Username { get; set; }
        public string AdditionalInformation { get; set; }
        public System.DateTime ChangeDate { get; set; }
        public short ChangeType { get; set; }

        public Int32 Id { get; set; }
        public Int32 Emp_No { get; set; }
        
        public Int32 SpecCode { get; set; }
        
        /// <summary>
        /// Year is a 16-bit short, so it holds values up to 32767.
        /// </summary>
        public Int16 Year { get; set; }
        
        /// <summary>
        /// Each of the twelve monthly values is nullable, so a month without a value stays null
        /// rather than becoming zero.
        /// </summary>
        public Nullable<Int32> Month1Value { get; set; }

        public Nullable<Int32> Month2Value { get; set; }

        public Nullable<Int32> Month3Value { get; set; }

        public Nullable<Int32> Month4Value { get; set; }

        public Nullable<Int32> Month5Value { get; set; }

        public Nullable<Int32> Month6Value { get; set; }

        public Nullable<Int32> Month7Value { get; set; }

        public Nullable<Int32> Month8Value { get; set; }

        public Nullable<Int32> Month9Value { get; set; }

        public Nullable<Int32> Month10Value { get; set; }

        public Nullable<Int32> Month11Value { get; set; }

        public Nullable<Int32> Month12Value { get; set; }

    }

}
