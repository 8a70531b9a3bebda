/*
 * Serializable log entry for a change to one shift. It holds the shared log header, ChangeDate and
 * ChangeType, the shift's scalar settings, and two lists of part models. The part and rest-part
 * models carry LogShiftId and a LogShift back-reference, so a fully linked entry forms a cycle
 * from shift to part and back. Any serializer or mapper that walks the graph must handle that
 * cycle.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class LogShiftModel
    {
        #region parent props
        public int Id { get; set; }
        public int UserId { get; set; }
        public Int16 ApplicationId { get; set; }
        public string Username { get; set; }
        public string AdditionalInformation { get; set; }
        #endregion

        #region this properties
        public DateTime ChangeDate { get; set; }
        public Int16 ChangeType { get; set; }
        /// <summary>
        /// Shift_No is Int16 here and is repeated on each part model, next to that part's
        /// LogShiftId.
        /// </summary>
        public Int16 Shift_No { get; set; }
        public string Title { get; set; }
        public string Shift_Id { get; set; }
        public Int16 Shift_Type { get; set; }
        public int Delay_Time { get; set; }
        public int Hurry_Time { get; set; }
        public int Max_Over { get; set; }
        public int MaxAbsPerDay { get; set; }
        public int MaxMorPerDay { get; set; }
        /// <summary>
        /// Start, end and shift times each come as four ints: plain, and with the 5, R and 5R
        /// suffixes. The Kasr groups below repeat the same layout.
        /// </summary>
        public int Start_Time { get; set; }
        public int Start_Time5 { get; set; }
        public int Start_TimeR { get; set; }
        public int Start_Time5R { get; set; }
        public int End_Time { get; set; }
        public int End_Time5 { get; set; }
        public int End_TimeR { get; set; }
        public int End_Time5R { get; set; }
        public int Shift_Time { get; set; }
        public int Shift_Time5 { get; set; }
        public int Shift_TimeR { get; set; }
        public int Shift_Time5R { get; set; }
        public int Kasr_Gh { get; set; }
        public int Kasr_Gh5 { get; set; }
        public int Kasr_GhR { get; set; }
        public int Kasr_Gh5R { get; set; }
        public int Kasr_Bh { get; set; }
        public int Kasr_Bh5 { get; set; }
        public int Kasr_BhR { get; set; }
        public int Kasr_Bh5R { get; set; }
        public int Kasr_Bim { get; set; }
        public int Kasr_Bim5 { get; set; }
        public int Kasr_BimR { get; set; }
        public int Kasr_Bim5R { get; set; }
        public int MaxPrevOver { get; set; }
        public int MaxBainOver { get; set; }
        public int MaxAfterOver { get; set; }
        public int MinPrevOver { get; set; }
        public int MinBainOver { get; set; }
        public int MinAfterOver { get; set; }
        public Int16 Ramezan_T { get; set; }
        public Int32 BranchCode { get; set; }

        /// <summary>
        /// Both lists are tagged IgnoreMapping, unlike the scalar fields, and stay null until
        /// something assigns them.
        /// </summary>
        [IgnoreMapping]
        public List<LogShiftPartModel> LogShiftParts { get; set; }

        [IgnoreMapping]
        public List<LogShiftRestPartModel> LogShiftRestParts { get; set; }
        #endregion
    }
}
