/*
 * Holds one shift's settings as raw integers plus three child lists, and derives minute values
 * from most of the time fields. Each ...StandardTime getter keeps its converted value in a
 * nullable private field, where null means the conversion has not run yet. The four
 * ProcessedShift_End properties add a converted start to a converted shift time on every read and
 * go through those same caches. Nothing ever clears a cache, so each raw field must hold its final
 * value before its converted property, or any ProcessedShift_End sum that uses it, is first read.
 */
using System.Collections.Generic;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    /// <summary>
    /// Data object for one shift. Each raw time field has a matching ...StandardTime property that
    /// converts it once from the packed hour-minute form to minutes and then keeps the result.
    /// </summary>
    public class NewShift
    {

        /// <summary>
        /// Creates the three child lists empty so code that builds a shift can call Add on them at
        /// once. Their setters are public, so a caller can still swap in another list or null
        /// afterwards.
        /// </summary>
        public NewShift()
        {
            ShiftParts = new List<NewShiftPart>();
            ShiftRestParts = new List<NewShiftRestPart>();
            ShiftOverTimes = new List<NewShiftOverTime>();
        }


        public short Shift_No { get; set; }
        public string Title { get; set; }
        public string Shift_Id { get; set; }
        public int? HpShiftId { get; set; }
        public short Shift_Type { get; set; }
        /// <summary>
        /// DelayTime through MinAfterOver, except the four AddedDay values, each feed one
        /// ...StandardTime property further down. Each raw field is read only on the first get of
        /// its converted property, and later changes to it are not seen there.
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
        /// The four AddedDay values are not read anywhere in this class: they have no converted
        /// property, and none of the ProcessedShift_End sums adds them in.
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
        /// <summary>
        /// BranchCode, SysActive, AfterOverTimeType and the three BNOver values are carried as
        /// given; no member of this class converts them or reads them.
        /// </summary>
        public int BranchCode { get; set; }
        public bool SysActive { get; set; }
        public bool AfterOverTimeType { get; set; }
        public int Prev_BNOver { get; set; }
        public int Bain_BNOver { get; set; }
        public int After_BNOver { get; set; }
        /// <summary>
        /// This class never reads the child lists, so their order and content are decided entirely
        /// by the code that fills them.
        /// </summary>
        public System.Collections.Generic.List<NewShiftPart> ShiftParts { get; set; }
        public System.Collections.Generic.List<NewShiftRestPart> ShiftRestParts { get; set; }
        public System.Collections.Generic.List<NewShiftOverTime> ShiftOverTimes { get; set; }






        /// <summary>
        /// Computed on every read, with no cache of its own: the converted start plus the converted
        /// shift time. End_Time and End_TimeStandardTime play no part. For example, converted
        /// values 480 and 510 give 990. With 1380 and 600 the result is 1980, because the sum is
        /// not wrapped to a day.
        /// </summary>
        public int ProcessedShift_EndStandardTime
        {
            get
            {
                // Reading this fills both caches it depends on if they are still empty. After that
                // first read, changing Start_Time or Shift_Time no longer changes the result;
                // assigning the StandardTime properties directly still does.
                return this.Start_TimeStandardTime + this.Shift_TimeStandardTime;

            }
        }


        /// <summary>
        /// Same sum as ProcessedShift_EndStandardTime but over the ...5 fields. Each of the four
        /// variants pairs only a start and a shift time that carry the same suffix.
        /// </summary>
        public int ProcessedShift_End5StandardTime
        {
            get
            {
                return this.Start_Time5StandardTime + this.Shift_Time5StandardTime;
            }
        }

        /// <summary>
        /// Rz variant: the converted Start_TimeRz plus the converted Shift_TimeRz, read through
        /// their caches like the others.
        /// </summary>
        public int ProcessedShift_EndRzStandardTime
        {
            get
            {
                return this.Start_TimeRzStandardTime + this.Shift_TimeRzStandardTime;
            }
        }


        /// <summary>
        /// Because this goes through the cached getters, a value assigned to
        /// Start_Time5RzStandardTime or Shift_Time5RzStandardTime shows up here on the very next
        /// read.
        /// </summary>
        public int ProcessedShift_End5RzStandardTime
        {
            get
            {
                return this.Start_Time5RzStandardTime + this.Shift_Time5RzStandardTime;
            }
        }



        /// <summary>
        /// One cache per converted property. Null means not converted yet. Any stored value, zero
        /// included, counts as filled, so a raw value that converts to 0 is not converted again.
        /// </summary>
        private int? _delayTimeStandardTime;
        private int? _hurryTimeStandardTime;
        private int? _maxShiftOverStandardTime;
        private int? _maxAbsSStandardTime;
        private int? _maxMorSStandardTime;
        private int? _start_TimeStandardTime;
        private int? _start_Time5StandardTime;
        private int? _start_TimeRzStandardTime;
        private int? _start_Time5RzStandardTime;
        private int? _end_TimeStandardTime;
        private int? _end_Time5StandardTime;
        private int? _end_Time5RzStandardTime;
        private int? _end_TimeRzStandardTime;
        private int? _shift_TimeStandardTime;
        private int? _shift_Time5StandardTime;
        private int? _shift_Time5RzStandardTime;
        private int? _shift_TimeRzStandardTime;
        private int? _shift_LengthStandardTime;
        private int? _shift_Length5StandardTime;
        private int? _shift_Length5RzStandardTime;
        private int? _shift_LengthRzStandardTime;
        private int? _kasr_GhStandardTime;
        private int? _kasr_Gh5StandardTime;
        private int? _kasr_Gh5RzStandardTime;
        private int? _kasr_GhRzStandardTime;
        private int? _kasr_BhStandardTime;
        private int? _kasr_Bh5StandardTime;
        private int? _kasr_Bh5RzStandardTime;
        private int? _kasr_BhRzStandardTime;
        private int? _kasr_BimStandardTime;
        private int? _kasr_Bim5StandardTime;
        private int? _kasr_Bim5RzStandardTime;
        private int? _kasr_BimRzStandardTime;
        private int? _maxPrevOverStandardTime;
        private int? _maxBainOverStandardTime;
        private int? _maxAfterOverStandardTime;
        private int? _minPrevOverStandardTime;
        private int? _minBainOverStandardTime;
        private int? _minAfterOverStandardTime;



        /// <summary>
        /// Every converted property below has the same shape: check the cache, fill it from the raw
        /// field when it is null, and return it. The setter writes the cache directly. This
        /// replaces the converted value and stops any later conversion of DelayTime, and nothing
        /// here can set the cache back to null.
        /// </summary>
        public int DelayTimeStandardTime
        {

            get
            {
                // This is the only place DelayTime is read, so whatever it holds at the first get
                // is the value that is kept.
                if (!_delayTimeStandardTime.HasValue)
                    _delayTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.DelayTime);
                // The cache always has a value here, because the branch above either found one or
                // has just stored one.
                return _delayTimeStandardTime.Value;
            }
            // Assigning a minute value here skips the conversion altogether, and later changes to
            // DelayTime are then ignored by the getter.
            set { _delayTimeStandardTime = value; }
        }


        /// <summary>
        /// Same first-read conversion for HurryTime. Changing HurryTime after the first get leaves
        /// this value as it was.
        /// </summary>
        public int HurryTimeStandardTime
        {

            get
            {
                if (!_hurryTimeStandardTime.HasValue)
                    _hurryTimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.HurryTime);
                return _hurryTimeStandardTime.Value;
            }
            set { _hurryTimeStandardTime = value; }
        }



        /// <summary>
        /// Same shape for MaxShiftOver. An explicit set wins over the raw field whether it happens
        /// before or after the first get.
        /// </summary>
        public int MaxShiftOverStandardTime
        {

            get
            {
                if (!_maxShiftOverStandardTime.HasValue)
                    _maxShiftOverStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MaxShiftOver);
                return _maxShiftOverStandardTime.Value;
            }
            set { _maxShiftOverStandardTime = value; }
        }


        /// <summary>
        /// Converted from MaxAbsS on first read and then kept; it is independent of every other
        /// cache.
        /// </summary>
        public int MaxAbsSStandardTime
        {

            get
            {
                if (!_maxAbsSStandardTime.HasValue)
                    _maxAbsSStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MaxAbsS);
                return _maxAbsSStandardTime.Value;
            }
            set { _maxAbsSStandardTime = value; }
        }


        /// <summary>
        /// Converted from MaxMorS on first read and then kept, following the same set-overrides
        /// rule as above.
        /// </summary>
        public int MaxMorSStandardTime
        {

            get
            {
                if (!_maxMorSStandardTime.HasValue)
                    _maxMorSStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MaxMorS);
                return _maxMorSStandardTime.Value;
            }
            set { _maxMorSStandardTime = value; }
        }

        /// <summary>
        /// First input of ProcessedShift_EndStandardTime, so reading that sum also fills this cache
        /// and fixes the Start_Time value that is used.
        /// </summary>
        public int Start_TimeStandardTime
        {

            get
            {
                if (!_start_TimeStandardTime.HasValue)
                    _start_TimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Start_Time);
                return _start_TimeStandardTime.Value;
            }
            set { _start_TimeStandardTime = value; }
        }

        /// <summary>
        /// Feeds ProcessedShift_End5StandardTime together with Shift_Time5StandardTime.
        /// </summary>
        public int Start_Time5StandardTime
        {

            get
            {
                if (!_start_Time5StandardTime.HasValue)
                    _start_Time5StandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Start_Time5);
                return _start_Time5StandardTime.Value;
            }
            set { _start_Time5StandardTime = value; }
        }

        /// <summary>
        /// Feeds ProcessedShift_EndRzStandardTime together with Shift_TimeRzStandardTime.
        /// </summary>
        public int Start_TimeRzStandardTime
        {

            get
            {
                if (!_start_TimeRzStandardTime.HasValue)
                    _start_TimeRzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Start_TimeRz);
                return _start_TimeRzStandardTime.Value;
            }
            set { _start_TimeRzStandardTime = value; }
        }


        /// <summary>
        /// Feeds ProcessedShift_End5RzStandardTime. Setting it changes that sum on the next read,
        /// even after the cache has been filled.
        /// </summary>
        public int Start_Time5RzStandardTime
        {

            get
            {
                if (!_start_Time5RzStandardTime.HasValue)
                    _start_Time5RzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Start_Time5Rz);
                return _start_Time5RzStandardTime.Value;
            }
            set { _start_Time5RzStandardTime = value; }
        }


        /// <summary>
        /// The four End_Time conversions are cached like the rest but are not used by the
        /// ProcessedShift_End sums. So this converted end and the computed end can differ whenever
        /// End_Time disagrees with Start_Time plus Shift_Time.
        /// </summary>
        public int End_TimeStandardTime
        {

            get
            {
                if (!_end_TimeStandardTime.HasValue)
                    _end_TimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.End_Time);
                return _end_TimeStandardTime.Value;
            }
            set { _end_TimeStandardTime = value; }
        }

        public int End_Time5StandardTime
        {

            get
            {
                if (!_end_Time5StandardTime.HasValue)
                    _end_Time5StandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.End_Time5);
                return _end_Time5StandardTime.Value;
            }
            set { _end_Time5StandardTime = value; }
        }

        /// <summary>
        /// Each End variant uses its own cache field, so the order in which these properties are
        /// declared has no effect.
        /// </summary>
        public int End_Time5RzStandardTime
        {

            get
            {
                if (!_end_Time5RzStandardTime.HasValue)
                    _end_Time5RzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.End_Time5Rz);
                return _end_Time5RzStandardTime.Value;
            }
            set { _end_Time5RzStandardTime = value; }
        }

        public int End_TimeRzStandardTime
        {

            get
            {
                if (!_end_TimeRzStandardTime.HasValue)
                    _end_TimeRzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.End_TimeRz);
                return _end_TimeRzStandardTime.Value;
            }
            set { _end_TimeRzStandardTime = value; }
        }
        /// <summary>
        /// Second input of ProcessedShift_EndStandardTime. Assigning this property changes that sum
        /// on its next read.
        /// </summary>
        public int Shift_TimeStandardTime
        {

            get
            {
                if (!_shift_TimeStandardTime.HasValue)
                    _shift_TimeStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Shift_Time);
                return _shift_TimeStandardTime.Value;
            }
            set { _shift_TimeStandardTime = value; }
        }

        /// <summary>
        /// Second input of ProcessedShift_End5StandardTime, paired with Start_Time5StandardTime.
        /// </summary>
        public int Shift_Time5StandardTime
        {

            get
            {
                if (!_shift_Time5StandardTime.HasValue)
                    _shift_Time5StandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Shift_Time5);
                return _shift_Time5StandardTime.Value;
            }
            set { _shift_Time5StandardTime = value; }
        }

        /// <summary>
        /// Second input of ProcessedShift_End5RzStandardTime, paired with
        /// Start_Time5RzStandardTime.
        /// </summary>
        public int Shift_Time5RzStandardTime
        {

            get
            {
                if (!_shift_Time5RzStandardTime.HasValue)
                    _shift_Time5RzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Shift_Time5Rz);
                return _shift_Time5RzStandardTime.Value;
            }
            set { _shift_Time5RzStandardTime = value; }
        }


        /// <summary>
        /// Second input of ProcessedShift_EndRzStandardTime, paired with Start_TimeRzStandardTime.
        /// </summary>
        public int Shift_TimeRzStandardTime
        {

            get
            {
                if (!_shift_TimeRzStandardTime.HasValue)
                    _shift_TimeRzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Shift_TimeRz);
                return _shift_TimeRzStandardTime.Value;
            }
            set { _shift_TimeRzStandardTime = value; }
        }

        /// <summary>
        /// The Shift_Length group is converted and cached like the rest. No sum in this class reads
        /// it, and nothing here checks it against Shift_Time.
        /// </summary>
        public int Shift_LengthStandardTime
        {

            get
            {
                if (!_shift_LengthStandardTime.HasValue)
                    _shift_LengthStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Shift_Length);
                return _shift_LengthStandardTime.Value;
            }
            set { _shift_LengthStandardTime = value; }
        }

        public int Shift_Length5StandardTime
        {

            get
            {
                if (!_shift_Length5StandardTime.HasValue)
                    _shift_Length5StandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Shift_Length5);
                return _shift_Length5StandardTime.Value;
            }
            set { _shift_Length5StandardTime = value; }
        }

        public int Shift_Length5RzStandardTime
        {

            get
            {
                if (!_shift_Length5RzStandardTime.HasValue)
                    _shift_Length5RzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Shift_Length5Rz);
                return _shift_Length5RzStandardTime.Value;
            }
            set { _shift_Length5RzStandardTime = value; }
        }


        public int Shift_LengthRzStandardTime
        {

            get
            {
                if (!_shift_LengthRzStandardTime.HasValue)
                    _shift_LengthRzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Shift_LengthRz);
                return _shift_LengthRzStandardTime.Value;
            }
            set { _shift_LengthRzStandardTime = value; }
        }


        /// <summary>
        /// Kasr_Gh, Kasr_Bh and Kasr_Bim each come in four variants, with the same suffixes as the
        /// start and end fields. All twelve use the same first-read conversion, and no other member
        /// of this class reads them.
        /// </summary>
        public int Kasr_GhStandardTime
        {

            get
            {
                if (!_kasr_GhStandardTime.HasValue)
                    _kasr_GhStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Kasr_Gh);
                return _kasr_GhStandardTime.Value;
            }
            set { _kasr_GhStandardTime = value; }
        }

        public int Kasr_Gh5StandardTime
        {

            get
            {
                if (!_kasr_Gh5StandardTime.HasValue)
                    _kasr_Gh5StandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Kasr_Gh5);
                return _kasr_Gh5StandardTime.Value;
            }
            set { _kasr_Gh5StandardTime = value; }
        }

        public int Kasr_Gh5RzStandardTime
        {

            get
            {
                if (!_kasr_Gh5RzStandardTime.HasValue)
                    _kasr_Gh5RzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Kasr_Gh5Rz);
                return _kasr_Gh5RzStandardTime.Value;
            }
            set { _kasr_Gh5RzStandardTime = value; }
        }


        public int Kasr_GhRzStandardTime
        {

            get
            {
                if (!_kasr_GhRzStandardTime.HasValue)
                    _kasr_GhRzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Kasr_GhRz);
                return _kasr_GhRzStandardTime.Value;
            }
            set { _kasr_GhRzStandardTime = value; }
        }


        /// <summary>
        /// Kasr_Bh group, cached separately from the Kasr_Gh group, so filling one group leaves the
        /// other untouched.
        /// </summary>
        public int Kasr_BhStandardTime
        {

            get
            {
                if (!_kasr_BhStandardTime.HasValue)
                    _kasr_BhStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Kasr_Bh);
                return _kasr_BhStandardTime.Value;
            }
            set { _kasr_BhStandardTime = value; }
        }

        public int Kasr_Bh5StandardTime
        {

            get
            {
                if (!_kasr_Bh5StandardTime.HasValue)
                    _kasr_Bh5StandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Kasr_Bh5);
                return _kasr_Bh5StandardTime.Value;
            }
            set { _kasr_Bh5StandardTime = value; }
        }

        public int Kasr_Bh5RzStandardTime
        {

            get
            {
                if (!_kasr_Bh5RzStandardTime.HasValue)
                    _kasr_Bh5RzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Kasr_Bh5Rz);
                return _kasr_Bh5RzStandardTime.Value;
            }
            set { _kasr_Bh5RzStandardTime = value; }
        }


        public int Kasr_BhRzStandardTime
        {

            get
            {
                if (!_kasr_BhRzStandardTime.HasValue)
                    _kasr_BhRzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Kasr_BhRz);
                return _kasr_BhRzStandardTime.Value;
            }
            set { _kasr_BhRzStandardTime = value; }
        }


        /// <summary>
        /// Kasr_Bim group; as with every cache, setting Kasr_Bim after the first get has no effect
        /// on this value.
        /// </summary>
        public int Kasr_BimStandardTime
        {

            get
            {
                if (!_kasr_BimStandardTime.HasValue)
                    _kasr_BimStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Kasr_Bim);
                return _kasr_BimStandardTime.Value;
            }
            set { _kasr_BimStandardTime = value; }
        }

        public int Kasr_Bim5StandardTime
        {

            get
            {
                if (!_kasr_Bim5StandardTime.HasValue)
                    _kasr_Bim5StandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Kasr_Bim5);
                return _kasr_Bim5StandardTime.Value;
            }
            set { _kasr_Bim5StandardTime = value; }
        }

        public int Kasr_Bim5RzStandardTime
        {

            get
            {
                if (!_kasr_Bim5RzStandardTime.HasValue)
                    _kasr_Bim5RzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Kasr_Bim5Rz);
                return _kasr_Bim5RzStandardTime.Value;
            }
            set { _kasr_Bim5RzStandardTime = value; }
        }


        public int Kasr_BimRzStandardTime
        {

            get
            {
                if (!_kasr_BimRzStandardTime.HasValue)
                    _kasr_BimRzStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Kasr_BimRz);
                return _kasr_BimRzStandardTime.Value;
            }
            set { _kasr_BimRzStandardTime = value; }
        }

        /// <summary>
        /// The six over limits, three Max and three Min, are converted one by one. Nothing checks
        /// that a minimum is at most its maximum, and each cache fills on its own.
        /// </summary>
        public int MaxPrevOverStandardTime
        {

            get
            {
                if (!_maxPrevOverStandardTime.HasValue)
                    _maxPrevOverStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MaxPrevOver);
                return _maxPrevOverStandardTime.Value;
            }
            set { _maxPrevOverStandardTime = value; }
        }

        public int MaxBainOverStandardTime
        {

            get
            {
                if (!_maxBainOverStandardTime.HasValue)
                    _maxBainOverStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MaxBainOver);
                return _maxBainOverStandardTime.Value;
            }
            set { _maxBainOverStandardTime = value; }
        }

        public int MaxAfterOverStandardTime
        {

            get
            {
                if (!_maxAfterOverStandardTime.HasValue)
                    _maxAfterOverStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MaxAfterOver);
                return _maxAfterOverStandardTime.Value;
            }
            set { _maxAfterOverStandardTime = value; }
        }

        /// <summary>
        /// Whatever the converter returns for MinPrevOver, including 0, is stored and returned from
        /// then on without calling it again.
        /// </summary>
        public int MinPrevOverStandardTime
        {

            get
            {
                if (!_minPrevOverStandardTime.HasValue)
                    _minPrevOverStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MinPrevOver);
                return _minPrevOverStandardTime.Value;
            }
            set { _minPrevOverStandardTime = value; }
        }

        public int MinBainOverStandardTime
        {

            get
            {
                if (!_minBainOverStandardTime.HasValue)
                    _minBainOverStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MinBainOver);
                return _minBainOverStandardTime.Value;
            }
            set { _minBainOverStandardTime = value; }
        }

        public int MinAfterOverStandardTime
        {

            get
            {
                // As with every converted property, the cached minute value can stop matching
                // MinAfterOver if the raw field is changed after this line first runs.
                if (!_minAfterOverStandardTime.HasValue)
                    _minAfterOverStandardTime = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MinAfterOver);
                return _minAfterOverStandardTime.Value;
            }
            set { _minAfterOverStandardTime = value; }
        }
    }
}
