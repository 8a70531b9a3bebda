/*
 * Defines a data entity: one flat record of shift values, along with user, application and change
 * fields, that owns three lists of child records. The constructor gives every new instance empty
 * child lists, so callers can add parts, rest parts and overtime entries at once without creating
 * the lists first. Every other member is a plain get/set property with no checks, so any range or
 * consistency rule must be enforced by the code that fills it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Dalnoro.Data
{
    public class LogShift : EntityBaseType
    {
        /// <summary>
        /// The lists are created here so they are not null on a new instance. Their setters are
        /// public, though, so a caller or loader can still replace a list with another one or with
        /// null.
        /// </summary>
        public LogShift()
        {
            LogShiftParts = new List<LogShiftPart>();
            LogShiftRestParts = new List<LogShiftRestPart>();
            LogShiftOverTimes = new List<LogShiftOverTime>();
        }

        #region Properties
        /// <summary>
        /// The value-type properties start at their defaults until they are set: 0 for numbers,
        /// false for bools, Guid.Empty and DateTime.MinValue. The string properties start as null.
        /// </summary>
        public int Id { get; set; }

        public System.Guid UserId { get; set; }

        public int ApplicationId { get; set; }

        public string Username { get; set; }

        public string AdditionalInformation { get; set; }

        public System.DateTime ChangeDate { get; set; }

        public short ChangeType { get; set; }

        public short Shift_No { get; set; }

        public string Title { get; set; }

        public string Shift_Id { get; set; }

        public System.Int16 Shift_Type { get; set; }

        public int DelayTime { get; set; }

        public int HurryTime { get; set; }

        public int MaxShiftOver { get; set; }

        public int MaxAbsS { get; set; }

        public int MaxMorS { get; set; }

        public int Start_Time { get; set; }

        public int Start_Time5 { get; set; }

        public int Start_TimeRz { get; set; }

        public int Start_Time5Rz { get; set; }

        public int End_Time { get; set; }

        public int End_Time5 { get; set; }

        public int End_TimeRz { get; set; }

        public int End_Time5Rz { get; set; }

        public int AddedDay { get; set; }

        public int AddedDay5 { get; set; }

        public int AddedDayRz { get; set; }

        public int AddedDay5Rz { get; set; }

        public int Shift_Time { get; set; }

        public int Shift_Time5 { get; set; }

        public int Shift_TimeRz { get; set; }

        public int Shift_Time5Rz { get; set; }

        public int Kasr_Gh { get; set; }

        public int Kasr_Gh5 { get; set; }

        public int Kasr_GhRz { get; set; }

        public int Kasr_Gh5Rz { get; set; }

        public int Kasr_Bh { get; set; }

        public int Kasr_Bh5 { get; set; }

        public int Kasr_BhRz { get; set; }

        public int Kasr_Bh5Rz { get; set; }

        public int Kasr_Bim { get; set; }

        public int Kasr_Bim5 { get; set; }

        public int Kasr_BimRz { get; set; }

        public int Kasr_Bim5Rz { get; set; }

        public int MaxPrevOver { get; set; }

        public int MaxBainOver { get; set; }

        public int MaxAfterOver { get; set; }

        public int MinPrevOver { get; set; }

        public int MinBainOver { get; set; }

        public int MinAfterOver { get; set; }

        public int BranchCode { get; set; }

        public bool SysActive { get; set; }

        public int Shift_Length { get; set; }

        public int Shift_Length5 { get; set; }

        public int Shift_Length5Rz { get; set; }

        public int Shift_LengthRz { get; set; }

        /// <summary>
        /// This is the only nullable scalar property. Null lets it hold no value at all, whereas
        /// the non-nullable int properties fall back to 0 and cannot tell unset from zero.
        /// </summary>
        public int? HpShiftId { get; set; }

        public bool AfterOverTimeType { get; set; }

        public int Prev_BNOver { get; set; }

        public int Bain_BNOver { get; set; }

        public int After_BNOver { get; set; }

        #endregion

        #region Navigations
        /// <summary>
        /// Declared virtual, so a derived type can override the accessor. Nothing in this class
        /// links the items in these lists back to this record's Id.
        /// </summary>
        public virtual System.Collections.Generic.List<LogShiftPart> LogShiftParts { get; set; }

        public virtual System.Collections.Generic.List<LogShiftRestPart> LogShiftRestParts { get; set; }

        public virtual System.Collections.Generic.List<LogShiftOverTime> LogShiftOverTimes { get; set; }

        #endregion
    }
}
