/*
 * Holds one shift's stored settings as plain integer, string and flag properties. For most integer
 * time settings it also offers a StandardTime companion, computed from the raw value by
 * ShiftStandardTimeHelper.ToStandardTime. Each companion is computed on its first read and kept in
 * a nullable backing field, so later reads skip the helper, and its setter can overwrite the
 * stored value. The four ProcessedShift_End properties add a matching AddedDay value, read fresh
 * on every call, to the stored end-time companion. The constructor gives the three child lists
 * empty instances, while Branch and HpShift start null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Dalnoro.Data.Metadata;

namespace Dalnoro.Data
{
    /// <summary>
    /// MetadataType tells consumers that honour it, such as DataAnnotations validation, to read
    /// attributes for these properties from the members of the same name in ShiftMetadata.
    /// </summary>
    [MetadataType(typeof(ShiftMetadata))]
    public class Shift : EntityBaseType
    {
        /// <summary>
        /// Being const, the value is compiled into every caller that uses it, so changing it means
        /// rebuilding those callers too.
        /// </summary>
        public const string TableName = "Shifts";

        /// <summary>
        /// Only the three collections need setup here; every other property keeps its type's
        /// default (0, false or null) until assigned.
        /// </summary>
        public Shift()
        {
            // Starting each list empty lets callers Add to or enumerate a new shift's collections
            // without a null check; the setters stay public, so a caller can still replace a list
            // with another list or with null.
            ShiftParts = new List<ShiftPart>();
            ShiftRestParts = new List<ShiftRestPart>();
            ShiftOverTimes = new List<ShiftOverTime>();
        }

        #region Overrided Properties
        /// <summary>
        /// Result is the stored End_TimeStandardTime plus AddedDay, for example 50 + 10 = 60;
        /// AddedDay is read on every call, but the end part stays fixed after its first read.
        /// </summary>
        public int ProcessedShift_EndStandardTime
        {
            // If End_Time changes after End_TimeStandardTime was first read, this sum keeps using
            // the old converted end; if AddedDay changes, the sum follows at once.
            get { return End_TimeStandardTime + AddedDay; }
        }

        /// <summary>
        /// Same sum for the 5 variant; the suffix of the end time and of the AddedDay value must
        /// match, as here 5 with 5.
        /// </summary>
        public int ProcessedShift_End5StandardTime
        {
            get { return End_Time5StandardTime + AddedDay5; }
        }

        /// <summary>
        /// Pairs the Rz end time with AddedDayRz, never with the plain AddedDay.
        /// </summary>
        public int ProcessedShift_EndRzStandardTime
        {
            get { return End_TimeRzStandardTime + AddedDayRz; }
        }

        /// <summary>
        /// Pairs the 5Rz end time with AddedDay5Rz; all four ProcessedShift properties share the
        /// same stored-end-plus-live-AddedDay behaviour.
        /// </summary>
        public int ProcessedShift_End5RzStandardTime
        {
            get { return End_Time5RzStandardTime + AddedDay5Rz; }
        }
        #endregion

        #region StandardTime Properites
        /// <summary>
        /// Null means not yet computed; because the setter takes a plain int, nothing in this class
        /// puts the field back to null once it holds a value.
        /// </summary>
        private int? _DelayTimeStandardTime;
        public int DelayTimeStandardTime
        {
            // On first read, ?? finds null, calls ToStandardTime(DelayTime), stores the result and
            // returns it through .Value of the assignment; every later read returns the stored
            // number without calling the helper again.
            get { return _DelayTimeStandardTime ?? (_DelayTimeStandardTime = ShiftStandardTimeHelper.ToStandardTime(DelayTime)).Value; }
            // Assigning here bypasses the conversion entirely, and later reads return this value
            // as-is regardless of DelayTime.
            set { _DelayTimeStandardTime = value; }
        }
        
        private int? _HurryTimeStandardTime;
        public int HurryTimeStandardTime
        {
            // Same compute-once pattern as DelayTimeStandardTime; every property in this region
            // follows it, each with its own backing field and raw source property.
            get { return _HurryTimeStandardTime ?? (_HurryTimeStandardTime = ShiftStandardTimeHelper.ToStandardTime(HurryTime)).Value; }
            set { _HurryTimeStandardTime = value; }
        }
        
        private int? _MaxShiftOverStandardTime;
        public int MaxShiftOverStandardTime
        {
            // Reads MaxShiftOver only once; changes to MaxShiftOver after that read are not
            // reflected here.
            get { return _MaxShiftOverStandardTime ?? (_MaxShiftOverStandardTime = ShiftStandardTimeHelper.ToStandardTime(MaxShiftOver)).Value; }
            set { _MaxShiftOverStandardTime = value; }
        }

        private int? _MaxAbsSStandardTime;
        public int MaxAbsSStandardTime
        {
            get { return _MaxAbsSStandardTime ?? (_MaxAbsSStandardTime = ShiftStandardTimeHelper.ToStandardTime(MaxAbsS)).Value; }
            set { _MaxAbsSStandardTime = value; }
        }

        private int? _MaxMorSStandardTime;
        public int MaxMorSStandardTime
        {
            get { return _MaxMorSStandardTime ?? (_MaxMorSStandardTime = ShiftStandardTimeHelper.ToStandardTime(MaxMorS)).Value; }
            set { _MaxMorSStandardTime = value; }
        }

        private int? _Start_TimeStandardTime;
        public int Start_TimeStandardTime
        {
            // Start_Time is converted once on first read, so set Start_Time before any code reads
            // this property, or assign this property directly.
            get { return _Start_TimeStandardTime ?? (_Start_TimeStandardTime = ShiftStandardTimeHelper.ToStandardTime(Start_Time)).Value; }
            set { _Start_TimeStandardTime = value; }
        }
        
        private int? _Start_Time5StandardTime;
        public int Start_Time5StandardTime
        {
            // The 5 variant is converted from Start_Time5 on its own and does not depend on
            // Start_TimeStandardTime.
            get { return _Start_Time5StandardTime ?? (_Start_Time5StandardTime = ShiftStandardTimeHelper.ToStandardTime(Start_Time5)).Value; }
            set { _Start_Time5StandardTime = value; }
        }
        
        private int? _Start_TimeRzStandardTime;
        public int Start_TimeRzStandardTime
        {
            get { return _Start_TimeRzStandardTime ?? (_Start_TimeRzStandardTime = ShiftStandardTimeHelper.ToStandardTime(Start_TimeRz)).Value; }
            set { _Start_TimeRzStandardTime = value; }
        }
        
        private int? _Start_Time5RzStandardTime;
        public int Start_Time5RzStandardTime
        {
            get { return _Start_Time5RzStandardTime ?? (_Start_Time5RzStandardTime = ShiftStandardTimeHelper.ToStandardTime(Start_Time5Rz)).Value; }
            set { _Start_Time5RzStandardTime = value; }
        }
        
        private int? _End_TimeStandardTime;
        public int End_TimeStandardTime
        {
            // This stored value is what ProcessedShift_EndStandardTime reads, so it also fixes the
            // end part of that sum after first access.
            get { return _End_TimeStandardTime ?? (_End_TimeStandardTime = ShiftStandardTimeHelper.ToStandardTime(End_Time)).Value; }
            set { _End_TimeStandardTime = value; }
        }
        
        private int? _End_Time5StandardTime;
        public int End_Time5StandardTime
        {
            // Feeds ProcessedShift_End5StandardTime with the same one-time conversion.
            get { return _End_Time5StandardTime ?? (_End_Time5StandardTime = ShiftStandardTimeHelper.ToStandardTime(End_Time5)).Value; }
            set { _End_Time5StandardTime = value; }
        }
        
        private int? _End_Time5RzStandardTime;
        public int End_Time5RzStandardTime
        {
            // Feeds ProcessedShift_End5RzStandardTime.
            get { return _End_Time5RzStandardTime ?? (_End_Time5RzStandardTime = ShiftStandardTimeHelper.ToStandardTime(End_Time5Rz)).Value; }
            set { _End_Time5RzStandardTime = value; }
        }
        
        private int? _End_TimeRzStandardTime;
        public int End_TimeRzStandardTime
        {
            // Feeds ProcessedShift_EndRzStandardTime.
            get { return _End_TimeRzStandardTime ?? (_End_TimeRzStandardTime = ShiftStandardTimeHelper.ToStandardTime(End_TimeRz)).Value; }
            set { _End_TimeRzStandardTime = value; }
        }
        
        private int? _Shift_TimeStandardTime;
        public int Shift_TimeStandardTime
        {
            // Shift_Time and its variants each have an independent stored value; converting one
            // never fills another's field.
            get { return _Shift_TimeStandardTime ?? (_Shift_TimeStandardTime = ShiftStandardTimeHelper.ToStandardTime(Shift_Time)).Value; }
            set { _Shift_TimeStandardTime = value; }
        }
        
        private int? _Shift_Time5StandardTime;
        public int Shift_Time5StandardTime
        {
            get { return _Shift_Time5StandardTime ?? (_Shift_Time5StandardTime = ShiftStandardTimeHelper.ToStandardTime(Shift_Time5)).Value; }
            set { _Shift_Time5StandardTime = value; }
        }
        
        private int? _Shift_Time5RzStandardTime;
        public int Shift_Time5RzStandardTime
        {
            get { return _Shift_Time5RzStandardTime ?? (_Shift_Time5RzStandardTime = ShiftStandardTimeHelper.ToStandardTime(Shift_Time5Rz)).Value; }
            set { _Shift_Time5RzStandardTime = value; }
        }

        private int? _Shift_TimeRzStandardTime;
        public int Shift_TimeRzStandardTime
        {
            get { return _Shift_TimeRzStandardTime ?? (_Shift_TimeRzStandardTime = ShiftStandardTimeHelper.ToStandardTime(Shift_TimeRz)).Value; }
            set { _Shift_TimeRzStandardTime = value; }
        }
        
        private int? _Shift_LengthStandardTime;
        public int Shift_LengthStandardTime
        {
            // Like every value in this region, a manual assignment here stays until the next
            // assignment and is not checked against Shift_Length.
            get { return _Shift_LengthStandardTime ?? (_Shift_LengthStandardTime = ShiftStandardTimeHelper.ToStandardTime(Shift_Length)).Value; }
            set { _Shift_LengthStandardTime = value; }
        }
        
        private int? _Shift_Length5StandardTime;
        public int Shift_Length5StandardTime
        {
            get { return _Shift_Length5StandardTime ?? (_Shift_Length5StandardTime = ShiftStandardTimeHelper.ToStandardTime(Shift_Length5)).Value; }
            set { _Shift_Length5StandardTime = value; }
        }
        
        private int? _Shift_Length5RzStandardTime;
        public int Shift_Length5RzStandardTime
        {
            get { return _Shift_Length5RzStandardTime ?? (_Shift_Length5RzStandardTime = ShiftStandardTimeHelper.ToStandardTime(Shift_Length5Rz)).Value; }
            set { _Shift_Length5RzStandardTime = value; }
        }
        
        private int? _Shift_LengthRzStandardTime;
        public int Shift_LengthRzStandardTime
        {
            get { return _Shift_LengthRzStandardTime ?? (_Shift_LengthRzStandardTime = ShiftStandardTimeHelper.ToStandardTime(Shift_LengthRz)).Value; }
            set { _Shift_LengthRzStandardTime = value; }
        }
        
        private int? _Kasr_GhStandardTime;
        public int Kasr_GhStandardTime
        {
            // The Kasr_ group follows the same pattern, one stored value per raw property, twelve
            // in all.
            get { return _Kasr_GhStandardTime ?? (_Kasr_GhStandardTime = ShiftStandardTimeHelper.ToStandardTime(Kasr_Gh)).Value; }
            set { _Kasr_GhStandardTime = value; }
        }
        
        private int? _Kasr_Gh5StandardTime;
        public int Kasr_Gh5StandardTime
        {
            get { return _Kasr_Gh5StandardTime ?? (_Kasr_Gh5StandardTime = ShiftStandardTimeHelper.ToStandardTime(Kasr_Gh5)).Value; }
            set { _Kasr_Gh5StandardTime = value; }
        }
        
        private int? _Kasr_Gh5RzStandardTime;
        public int Kasr_Gh5RzStandardTime
        {
            get { return _Kasr_Gh5RzStandardTime ?? (_Kasr_Gh5RzStandardTime = ShiftStandardTimeHelper.ToStandardTime(Kasr_Gh5Rz)).Value; }
            set { _Kasr_Gh5RzStandardTime = value; }
        }
        
        private int? _Kasr_GhRzStandardTime;
        public int Kasr_GhRzStandardTime
        {
            get { return _Kasr_GhRzStandardTime ?? (_Kasr_GhRzStandardTime = ShiftStandardTimeHelper.ToStandardTime(Kasr_GhRz)).Value; }
            set { _Kasr_GhRzStandardTime = value; }
        }
        
        private int? _Kasr_BhStandardTime;
        public int Kasr_BhStandardTime
        {
            get { return _Kasr_BhStandardTime ?? (_Kasr_BhStandardTime = ShiftStandardTimeHelper.ToStandardTime(Kasr_Bh)).Value; }
            set { _Kasr_BhStandardTime = value; }
        }
        
        private int? _Kasr_Bh5StandardTime;
        public int Kasr_Bh5StandardTime
        {
            get { return _Kasr_Bh5StandardTime ?? (_Kasr_Bh5StandardTime = ShiftStandardTimeHelper.ToStandardTime(Kasr_Bh5)).Value; }
            set { _Kasr_Bh5StandardTime = value; }
        }
        
        private int? _Kasr_Bh5RzStandardTime;
        public int Kasr_Bh5RzStandardTime
        {
            get { return _Kasr_Bh5RzStandardTime ?? (_Kasr_Bh5RzStandardTime = ShiftStandardTimeHelper.ToStandardTime(Kasr_Bh5Rz)).Value; }
            set { _Kasr_Bh5RzStandardTime = value; }
        }
        
        private int? _Kasr_BhRzStandardTime;
        public int Kasr_BhRzStandardTime
        {
            get { return _Kasr_BhRzStandardTime ?? (_Kasr_BhRzStandardTime = ShiftStandardTimeHelper.ToStandardTime(Kasr_BhRz)).Value; }
            set { _Kasr_BhRzStandardTime = value; }
        }
        
        private int? _Kasr_BimStandardTime;
        public int Kasr_BimStandardTime
        {
            get { return _Kasr_BimStandardTime ?? (_Kasr_BimStandardTime = ShiftStandardTimeHelper.ToStandardTime(Kasr_Bim)).Value; }
            set { _Kasr_BimStandardTime = value; }
        }
        
        private int? _Kasr_Bim5StandardTime;
        public int Kasr_Bim5StandardTime
        {
            get { return _Kasr_Bim5StandardTime ?? (_Kasr_Bim5StandardTime = ShiftStandardTimeHelper.ToStandardTime(Kasr_Bim5)).Value; }
            set { _Kasr_Bim5StandardTime = value; }
        }
        
        private int? _Kasr_Bim5RzStandardTime;
        public int Kasr_Bim5RzStandardTime
        {
            get { return _Kasr_Bim5RzStandardTime ?? (_Kasr_Bim5RzStandardTime = ShiftStandardTimeHelper.ToStandardTime(Kasr_Bim5Rz)).Value; }
            set { _Kasr_Bim5RzStandardTime = value; }
        }
        
        private int? _Kasr_BimRzStandardTime;
        public int Kasr_BimRzStandardTime
        {
            get { return _Kasr_BimRzStandardTime ?? (_Kasr_BimRzStandardTime = ShiftStandardTimeHelper.ToStandardTime(Kasr_BimRz)).Value; }
            set { _Kasr_BimRzStandardTime = value; }
        }
        
        private int? _MaxPrevOverStandardTime;
        public int MaxPrevOverStandardTime
        {
            // The Max and Min over-time limits are each converted separately; nothing here checks
            // that a converted minimum stays at or below its maximum.
            get { return _MaxPrevOverStandardTime ?? (_MaxPrevOverStandardTime = ShiftStandardTimeHelper.ToStandardTime(MaxPrevOver)).Value; }
            set { _MaxPrevOverStandardTime = value; }
        }
        
        private int? _MaxBainOverStandardTime;
        public int MaxBainOverStandardTime
        {
            get { return _MaxBainOverStandardTime ?? (_MaxBainOverStandardTime = ShiftStandardTimeHelper.ToStandardTime(MaxBainOver)).Value; }
            set { _MaxBainOverStandardTime = value; }
        }
        
        private int? _MaxAfterOverStandardTime;
        public int MaxAfterOverStandardTime
        {
            get { return _MaxAfterOverStandardTime ?? (_MaxAfterOverStandardTime = ShiftStandardTimeHelper.ToStandardTime(MaxAfterOver)).Value; }
            set { _MaxAfterOverStandardTime = value; }
        }
        
        private int? _MinPrevOverStandardTime;
        public int MinPrevOverStandardTime
        {
            get { return _MinPrevOverStandardTime ?? (_MinPrevOverStandardTime = ShiftStandardTimeHelper.ToStandardTime(MinPrevOver)).Value; }
            set { _MinPrevOverStandardTime = value; }
        }
        
        private int? _MinBainOverStandardTime;
        public int MinBainOverStandardTime
        {
            get { return _MinBainOverStandardTime ?? (_MinBainOverStandardTime = ShiftStandardTimeHelper.ToStandardTime(MinBainOver)).Value; }
            set { _MinBainOverStandardTime = value; }
        }
        
        private int? _MinAfterOverStandardTime;
        public int MinAfterOverStandardTime
        {
            // Last of the stored conversions; every integer time setting listed below from
            // DelayTime through MinAfterOver has exactly one StandardTime companion above.
            get { return _MinAfterOverStandardTime ?? (_MinAfterOverStandardTime = ShiftStandardTimeHelper.ToStandardTime(MinAfterOver)).Value; }
            set { _MinAfterOverStandardTime = value; }
        }
        #endregion

        public short Shift_No { get; set; }
        public string Title { get; set; }
        public string Shift_Id { get; set; }
        /// <summary>
        /// Nullable, unlike the other numeric settings, so a shift can exist with no value here.
        /// </summary>
        public int? HpShiftId { get; set; }
        public short Shift_Type { get; set; }
        /// <summary>
        /// DelayTime through MinAfterOver are the raw inputs to the StandardTime properties; each
        /// is read at most once per object by its companion, so set them before those companions
        /// are first read.
        /// </summary>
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
        /// <summary>
        /// The four AddedDay values are not converted; the ProcessedShift_End properties add them
        /// as stored, on every read.
        /// </summary>
        public int AddedDay { get; set; }
        public int AddedDay5 { get; set; }
        public int AddedDayRz { get; set; }
        public int AddedDay5Rz { get; set; }
        public int Shift_Time { get; set; }
        public int Shift_Time5 { get; set; }
        public int Shift_TimeRz { get; set; }
        public int Shift_Time5Rz { get; set; }
        public int Shift_Length { get; set; }
        public int Shift_Length5 { get; set; }
        public int Shift_LengthRz { get; set; }
        public int Shift_Length5Rz { get; set; }
        /// <summary>
        /// Kasr_ values are raw inputs of the Kasr_ StandardTime companions, grouped as plain, 5,
        /// Rz and 5Rz like the start and end times.
        /// </summary>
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
        /// <summary>
        /// MaxPrevOver through MinAfterOver are the raw inputs of the over-time limit companions
        /// above.
        /// </summary>
        public int MaxPrevOver { get; set; }
        public int MaxBainOver { get; set; }
        public int MaxAfterOver { get; set; }
        public int MinPrevOver { get; set; }
        public int MinBainOver { get; set; }
        public int MinAfterOver { get; set; }
        public int BranchCode { get; set; }
        /// <summary>
        /// Both flags default to false on a new shift until assigned.
        /// </summary>
        public bool SysActive { get; set; }
        public bool AfterOverTimeType { get; set; }
        /// <summary>
        /// The BNOver values and BShift_No have no StandardTime companion and are used only as
        /// stored.
        /// </summary>
        public int Prev_BNOver { get; set; }
        public int Bain_BNOver { get; set; }
        public int After_BNOver { get; set; }
        public int BShift_No { get; set; }

        /// <summary>
        /// Not set by the constructor, so it is null on a new shift until assigned or loaded.
        /// </summary>
        public virtual Branch Branch { get; set; }

        /// <summary>
        /// Also null on a new shift; HpShiftId can hold a value even when this reference is null,
        /// since nothing here keeps them in step.
        /// </summary>
        public virtual HpShift HpShift { get; set; }

        /// <summary>
        /// Virtual like the other references and non-null on a newly constructed shift, because the
        /// constructor assigns an empty list.
        /// </summary>
        public virtual List<ShiftPart> ShiftParts { get; set; }

        public virtual List<ShiftRestPart> ShiftRestParts { get; set; }

        public virtual List<ShiftOverTime> ShiftOverTimes { get; set; }

    }
}
