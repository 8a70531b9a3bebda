/*
 * Exposes fields of the current employee day's shift, rest, group and MorMam records as protected
 * int and short properties, each reached through employeeWorkData.DayInfo. The getters return a
 * fallback value read from EmbeddedBlobReader when the record, or its part array, is null or
 * shorter than a threshold, instead of throwing on the missing data. The setters write only when
 * the same record passes the same kind of guard, and otherwise do nothing. Every threshold, index
 * and fallback comes from ReadInt32At at a fixed offset and is read again on each access; the
 * class keeps none of this state itself.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {
        #region C_Shift

        /// <summary>
        /// Reads and writes GSTime2 on one element of ShiftPartDayRelatedInfoes. The minimum length
        /// and the element index are both taken from the blob rather than written inline.
        /// </summary>
        protected int C_Shift_GSTime2
        {
            get
            {
                // employeeWorkData and DayInfo are dereferenced without ?., so only
                // ShiftDayRelatedInfo is allowed to be null at this point.
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                var tempShiftOver = emWorkData?.ShiftPartDayRelatedInfoes;
                // A null ShiftDayRelatedInfo yields a null array through the ?. above and ends up
                // here too. The || means Length is only read once the array is known to exist.
                if (tempShiftOver == null || tempShiftOver.Length < EmbeddedBlobReader.ReadInt32At(1712))
                    return EmbeddedBlobReader.ReadInt32At(1716);
                return tempShiftOver[EmbeddedBlobReader.ReadInt32At(1720)].GSTime2;
            }
            set
            {
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                var tempShiftOver = emWorkData?.ShiftPartDayRelatedInfoes;
                // This guard mirrors the getter's. With a null array or one below the threshold,
                // the assignment is skipped, so the value is lost and a later get returns the
                // fallback.
                if (tempShiftOver != null && tempShiftOver.Length >= EmbeddedBlobReader.ReadInt32At(1724))
                    tempShiftOver[EmbeddedBlobReader.ReadInt32At(1728)].GSTime2 = value;
            }
        }

        /// <summary>
        /// GETime2 uses the same ShiftPartDayRelatedInfoes array and the same guard shape as
        /// C_Shift_GSTime2. Its offsets are read separately.
        /// </summary>
        protected int C_Shift_GETime2
        {
            get
            {
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                var tempShiftOver = emWorkData?.ShiftPartDayRelatedInfoes;
                if (tempShiftOver == null || tempShiftOver.Length < EmbeddedBlobReader.ReadInt32At(1732))
                    return EmbeddedBlobReader.ReadInt32At(1736);
                return tempShiftOver[EmbeddedBlobReader.ReadInt32At(1740)].GETime2;
            }
            set
            {
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                var tempShiftOver = emWorkData?.ShiftPartDayRelatedInfoes;
                if (tempShiftOver != null && tempShiftOver.Length >= EmbeddedBlobReader.ReadInt32At(1744))
                    tempShiftOver[EmbeddedBlobReader.ReadInt32At(1748)].GETime2 = value;
            }
        }

        /// <summary>
        /// Rest times come from ShiftRestPartDayRelatedInfoes, which is a separate array from the
        /// shift parts. Its length is therefore checked on its own, and a day can have shift parts
        /// but no rest parts.
        /// </summary>
        protected int C_Shift_RSTime1
        {
            get
            {
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                var tempShiftOver = emWorkData?.ShiftRestPartDayRelatedInfoes;
                if (tempShiftOver == null || tempShiftOver.Length < EmbeddedBlobReader.ReadInt32At(1752))
                    return EmbeddedBlobReader.ReadInt32At(1756);
                return tempShiftOver[EmbeddedBlobReader.ReadInt32At(1760)].RSTime1;
            }
            set
            {
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                var tempShiftOver = emWorkData?.ShiftRestPartDayRelatedInfoes;
                if (tempShiftOver != null && tempShiftOver.Length >= EmbeddedBlobReader.ReadInt32At(1764))
                {
                    // The write goes into the array element held by ShiftDayRelatedInfo, so other
                    // readers of that record see the new RSTime1.
                    tempShiftOver[EmbeddedBlobReader.ReadInt32At(1768)].RSTime1 = value;
                }
            }
        }

        /// <summary>
        /// RETime1 is paired with RSTime1 on the same rest array, each read through its own
        /// offsets.
        /// </summary>
        protected int C_Shift_RETime1
        {
            get
            {
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                var tempShiftOver = emWorkData?.ShiftRestPartDayRelatedInfoes;
                if (tempShiftOver == null || tempShiftOver.Length < EmbeddedBlobReader.ReadInt32At(1772))
                    return EmbeddedBlobReader.ReadInt32At(1776);
                return tempShiftOver[EmbeddedBlobReader.ReadInt32At(1780)].RETime1;
            }
            set
            {
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                var tempShiftOver = emWorkData?.ShiftRestPartDayRelatedInfoes;
                if (tempShiftOver != null && tempShiftOver.Length >= EmbeddedBlobReader.ReadInt32At(1784))
                    tempShiftOver[EmbeddedBlobReader.ReadInt32At(1788)].RETime1 = value;
            }
        }

        /// <summary>
        /// RSTime2 and RETime2 follow the rest-array pattern above, with their own blob offsets for
        /// the length check, the fallback and the index.
        /// </summary>
        protected int C_Shift_RSTime2
        {
            get
            {
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                var tempShiftOver = emWorkData?.ShiftRestPartDayRelatedInfoes;
                if (tempShiftOver == null || tempShiftOver.Length < EmbeddedBlobReader.ReadInt32At(1792))
                    return EmbeddedBlobReader.ReadInt32At(1796);
                return tempShiftOver[EmbeddedBlobReader.ReadInt32At(1800)].RSTime2;
            }
            set
            {
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                var tempShiftOver = emWorkData?.ShiftRestPartDayRelatedInfoes;
                if (tempShiftOver != null && tempShiftOver.Length >= EmbeddedBlobReader.ReadInt32At(1804))
                    tempShiftOver[EmbeddedBlobReader.ReadInt32At(1808)].RSTime2 = value;
            }
        }

        protected int C_Shift_RETime2
        {
            get
            {
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                var tempShiftOver = emWorkData?.ShiftRestPartDayRelatedInfoes;
                if (tempShiftOver == null || tempShiftOver.Length < EmbeddedBlobReader.ReadInt32At(1812))
                    return EmbeddedBlobReader.ReadInt32At(1816);
                return tempShiftOver[EmbeddedBlobReader.ReadInt32At(1820)].RETime2;
            }
            set
            {
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                var tempShiftOver = emWorkData?.ShiftRestPartDayRelatedInfoes;
                if (tempShiftOver != null && tempShiftOver.Length >= EmbeddedBlobReader.ReadInt32At(1824))
                    tempShiftOver[EmbeddedBlobReader.ReadInt32At(1828)].RETime2 = value;
            }
        }
        /// <summary>
        /// ShiftMaxOver sits directly on ShiftDayRelatedInfo rather than in a part array. Because
        /// of that, only a null check is needed and there is no length guard.
        /// </summary>
        protected int C_ShiftMaxOver
        {
            get
            {
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                // With no shift record for the day, the blob fallback is returned in place of
                // ShiftMaxOver.
                if (emWorkData == null)
                    return EmbeddedBlobReader.ReadInt32At(1832);
                return emWorkData.ShiftMaxOver;
            }
            set
            {
                var emWorkData = employeeWorkData.DayInfo.ShiftDayRelatedInfo;
                if (emWorkData != null)
                    emWorkData.ShiftMaxOver = value;
            }
        }
        #endregion

        #region Group
        /// <summary>
        /// GroupNo reads GrpNo from GroupDayRelatedInfo, which is a different record from the shift
        /// data above.
        /// </summary>
        protected short GroupNo
        {
            get
            {
                var emWorkData = employeeWorkData.DayInfo.GroupDayRelatedInfo;
                // The fallback is read as an Int32 and narrowed with a cast to match the
                // property's short type.
                if (emWorkData == null)
                    return (short)EmbeddedBlobReader.ReadInt32At(1836);
                return emWorkData.GrpNo;
            }
            set
            {
                var emWorkData = employeeWorkData.DayInfo.GroupDayRelatedInfo;
                // When the day has no group record, the assignment is silently dropped.
                if (emWorkData != null)
                    emWorkData.GrpNo = value;
            }
        }
        #endregion
        #region MorMam
        /// <summary>
        /// C_MorMamType reads MorMamType from DayInfo.MorMam, using the same null-fallback and
        /// conditional-write pattern as GroupNo.
        /// </summary>
        protected short C_MorMamType
        {
            get
            {
                var emWorkData = employeeWorkData.DayInfo.MorMam;
                // The Int32 fallback is cast to short here as well, just as in GroupNo.
                if (emWorkData == null)
                    return (short)EmbeddedBlobReader.ReadInt32At(1840);
                return emWorkData.MorMamType;
            }
            set
            {
                var emWorkData = employeeWorkData.DayInfo.MorMam;
                if (emWorkData != null)
                    emWorkData.MorMamType = value;
            }
        }
        #endregion
    }
}
