/*
 * Defines data carriers for an attendance calculation: employee periods whose type code is read as
 * an enum, per-day overtime minute totals with display conversions, overtime windows, and one
 * shift day's settings together with its part, rest part and overtime arrays. Times are integer
 * minutes, and read-only properties derive adjusted boundaries (delay or hurry applied, next-day
 * check, part durations) from the stored fields without changing them.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System;

namespace Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto
{
    public class NewCalculationMorMamInfo
    {
        public long Emp_No { get; set; }

        public PersianDateTime S_Date { get; set; }
        public PersianDateTime E_Date { get; set; }
        public short Type { get; set; }

        public CardNumberEnumeration MorMamTypeEnum
        {
            get
            {
                // The cast is unchecked, so a Type value with no matching CardNumberEnumeration
                // member still comes back as that raw number.
                return (CardNumberEnumeration)Type;
            }
        }
    }

    public class NewCalculationOverInfo
    {
        public PersianDateTime OverDate { get; set; }
        public int? OverTime { get; set; }
        public int? PrevTime { get; set; }
        public int? AfterTime { get; set; }
        public int? BainTime { get; set; }
        public int OutOfWork { get; set; }

        public int? OverTimeShowFormat
        {
            get
            {
                // Casting a null int? to int throws InvalidOperationException, so OverTime must be
                // set before this property is read; the same holds for the three properties below
                // and their fields.
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((int)OverTime);
            }
        }

        public int? PrevTimeShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((int)PrevTime);
            }
        }

        public int? AfterTimeShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((int)AfterTime);
            }
        }

        public int? BainTimeShowFormat
        {
            get
            {
                return DalnoroDateAndTimeMethods.ConvertMinutesToTimeDuration((int)BainTime);
            }
        }
    }

    public class NewCalculationOverTimeInfo
    {
        #region | Attributes |

        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public bool Mojaz { get; set; }

        #endregion
    }

    /// <summary>
    /// This has the same shape as NewCalculationOverTimeInfo but is a separate type, so the two
    /// cannot be used in place of each other; OverTimes below holds the New variant.
    /// </summary>
    public class CalculationOverTimeInfo
    {
        #region | Attributes |

        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public bool Mojaz { get; set; }

        #endregion
    }

    public class NewCalculationShiftDayRelatedInfo
    {
        #region | Attributes |

        public short Shift_No { get; set; }

        public short Shift_Type { get; set; }

        public int Start_Time { get; set; }

        public int Start_TimeOrginal { get; set; }

        public int AddedDay { get; set; }

        public int End_TimeP { get; set; }

        public int End_TimePOrginal { get; set; }

        public int End_Time { get; set; }


        public int PTime { get; set; }

        public int PShiftTime { get; set; }


        public int Shift_Time { get; set; }

        public int Shift_Length { get; set; }

        public int Kasr_Gh { get; set; }

        public int Kasr_Bh { get; set; }

        public int Kasr_Bim { get; set; }

        public int MaxPrevOver { get; set; }

        public int MaxBainOver { get; set; }

        public int MaxAfterOver { get; set; }

        public int MinPrevOver { get; set; }

        public int MinBainOver { get; set; }

        public int MinAfterOver { get; set; }

        public int DelayTime { get; set; }

        public int HurryTime { get; set; }

        public int MaxShiftOver { get; set; }

        public int MaxAbsS { get; set; }

        public int MaxMorS { get; set; }

        public bool AfterOverTimeType { get; set; }

        public int Prev_BNOver { get; set; }

        public int Bain_BNOver { get; set; }

        public int After_BNOver { get; set; }

        public int BranchCode { get; set; }

        /// <summary>
        /// No property here sets these three arrays, so they stay null until the code that fills
        /// this object assigns them.
        /// </summary>
        public NewCalculationShiftPartDayRelatedInfo[] ShiftPart { get; set; }

        public NewCalculationShiftRestPartDayRelatedInfo[] ShiftRestPart { get; set; }

        public NewCalculationOverTimeInfo[] OverTimes { get; set; }

        #endregion


        public ShiftTypeEnumeration ShiftTypeEnum
        {
            get
            {
                return (ShiftTypeEnumeration)Shift_Type;
            }
        }

        public bool IsInNextDay
        {
            get
            {
                // Times count minutes from midnight, so 24 * 60 = 1440 marks the day boundary; an
                // End_TimeP of 1500 (01:00 next day) gives true, while exactly 1440 gives false.
                return End_TimeP > (24 * 60);
            }
        }

        public int StartTimeWithDelayApplied
        {
            get
            {
                // Start_Time 480 with DelayTime 10 gives 490.
                return Start_Time + DelayTime;
            }
        }

        public int EndTimeWithHurryApplied
        {
            get
            {
                // End_Time 960 with HurryTime 15 gives 945.
                return End_Time - HurryTime;
            }
        }
    }

    public class NewCalculationShiftPartDayRelatedInfo
    {
        #region | Attributes |

        public int Id { get; set; }

        public int Start_Time { get; set; }

        public int End_Time { get; set; }

        public int DelayTime { get; set; }

        public int HurryTime { get; set; }

        /// <summary>
        /// A part's own start is returned as the point where the preceding segment ends, so the
        /// part boundaries serve as the edges of the gaps between them.
        /// </summary>
        public int PrevShiftEndTime
        {
            get
            {
                return Start_Time;
            }
        }

        public int PrevShiftEndWithHurry
        {
            get
            {
                // The hurry allowance is taken off the part's start, the edge of the preceding
                // segment: Start_Time 720 with HurryTime 5 gives 715.
                return (Start_Time - HurryTime);
            }
        }

        public int NextShiftStartTime
        {
            get
            {
                return this.End_Time;
            }
        }

        public int NextShiftStartTimeWithDelay
        {
            get
            {
                // The delay allowance is added to the part's end, the edge of the following
                // segment: End_Time 780 with DelayTime 10 gives 790.
                return (End_Time + DelayTime);
            }
        }

        public int StartTime
        {
            get
            {
                return PrevShiftEndTime;
            }
        }

        public int EndTime
        {
            get
            {
                // Four minutes are taken off the raw end, so End_Time 780 gives 776, while
                // StartTime stays equal to Start_Time.
                return NextShiftStartTime - 4;
            }
        }

        public int ShiftPartDuration
        {
            get
            {
                // Uses the raw times with no delay, hurry or four-minute adjustment; if End_Time
                // is below Start_Time, the result is negative.
                return End_Time - Start_Time;
            }
        }

        #endregion
    }
}
