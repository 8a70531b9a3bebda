/*
 * Holds one logged shift-change record as plain settable properties with no logic, pairing two
 * employee numbers with the user and time of the change.
 */
#region using directives

using System;

#endregion

namespace Dalnoro.Data
{
    public class LogChangeShift : EntityBaseType
    {
        #region Constructor

        public LogChangeShift()
        {
            
        }

        #endregion

        #region Prortperties 

        public int Id { get; set; }

        public Guid UserId { get; set; }

        public int ApplicationId { get; set; }

        public string Username { get; set; }

        public string AdditionalInformation { get; set; }

        public DateTime ChangeDate { get; set; }

        public int Emp_NoFirst { get; set; }

        public int Emp_NoSecond { get; set; }

        /// <summary>
        /// Stored as an int, unlike the DateTime ChangeDate, so its encoding is set by whatever
        /// fills it.
        /// </summary>
        public int ShiftChangeDate { get; set; }

        public int DayCount { get; set; }

        #endregion
    }
}
