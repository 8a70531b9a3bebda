/*
 * Summarizes one shift for transfer: its number, identifiers and type, a set of start, end and
 * added-day values, and lists of shift parts, rest parts and overtime entries. Every value in it
 * is a DataMember, so the whole shape is sent, including the lists.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoShiftSummaryInformation : DtoBase
    {
        [DataMember]
        public short Shift_No { get; set; }
        [DataMember]
        public int BShift_No { get; set; }
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public string Shift_Id { get; set; }
        [DataMember]
        public short Shift_Type { get; set; }
        /// <summary>
        /// Start, end and added-day each come in four int variants: plain, 5, Rz and 5Rz. Nothing
        /// here derives one variant from another, so each must be set on its own.
        /// </summary>
        [DataMember]
        public int Start_Time { get; set; }
        [DataMember]
        public int Start_Time5 { get; set; }
        [DataMember]
        public int Start_TimeRz { get; set; }
        [DataMember]
        public int Start_Time5Rz { get; set; }
        [DataMember]
        public int End_Time { get; set; }
        [DataMember]
        public int End_Time5 { get; set; }
        [DataMember]
        public int End_TimeRz { get; set; }
        [DataMember]
        public int End_Time5Rz { get; set; }
        [DataMember]
        public int Shift_Time { get; set; }
        [DataMember]
        public int Shift_Length { get; set; }
        [DataMember]
        public int AddedDay { get; set; }
        [DataMember]
        public int AddedDay5 { get; set; }
        [DataMember]
        public int AddedDayRz { get; set; }
        [DataMember]
        public int AddedDay5Rz { get; set; }
        /// <summary>
        /// The three lists have no initializer, so they stay null until assigned. Check them for
        /// null before iterating.
        /// </summary>
        [DataMember]
        public List<DtoShiftPart> ShiftParts { get; set; }
        [DataMember]
        public List<DtoShiftRestPart> ShiftRestParts { get; set; }
        [DataMember]
        public List<DtoShiftOverTime> ShiftOverTimes { get; set; }
    }
}
