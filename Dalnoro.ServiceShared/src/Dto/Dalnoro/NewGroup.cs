/*
 * Holds one group's settings as flat public properties: integer times, flags, short codes, a title
 * and a branch code. It adds read-only enum views of two of the codes and a static list of shift
 * property names. Eighteen of the integer times each have a companion StandardTime property that,
 * on first read, passes the raw value through
 * DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes and keeps the result in a private
 * nullable field. Each companion's getter and setter share that field, so whichever runs first, a
 * read or an assignment, fixes what later reads return.
 */
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewGroup
    {
        #region Standard Properties

        /// <summary>
        /// Plain auto-properties with no validation or range checks, so any value a caller or
        /// mapper supplies is kept as given, including zero or negative times.
        /// </summary>
        public string Title { get; set; }
        public short Grp_No { get; set; }
        /// <summary>
        /// Kept as a short so it can be set directly from stored data; code that needs the enum
        /// reads EzTypeEnum instead, which casts this value on every access.
        /// </summary>
        public short Ez_Type { get; set; }
        /// <summary>
        /// Raw value behind Mazad_TimeStandardTime; once that companion has been read, changing
        /// this property no longer changes the companion's result.
        /// </summary>
        public int Mazad_Time { get; set; }
        public int Mazad_TimeRz { get; set; }
        public int MaxHolidayW { get; set; }
        public int H_S_Time { get; set; }
        public int H_E_Time { get; set; }
        /// <summary>
        /// Raw code behind Kasr_EsthTypeEnum. It is separate from Kasr_Esth, the time value that
        /// feeds Kasr_EsthStandardTime.
        /// </summary>
        public short Kasr_EsthType { get; set; }
        public int Kasr_Esth { get; set; }
        public bool Fard_Absnt { get; set; }
        public bool Fard_Abs_T { get; set; }
        public bool Peldavia_Dif { get; set; }
        public bool Peldavia_Shabka { get; set; }
        public bool Bain_Esth { get; set; }
        public bool Bain_Bim { get; set; }
        public bool Bain_Bh { get; set; }
        public bool Bain_Gh { get; set; }
        public bool After_Gh_Holiday { get; set; }
        public int HolidayOffOvertime { get; set; }
        public int Holiday_KasrEsth { get; set; }
        public int MinHolidOver { get; set; }
        public int MaxHolidOver { get; set; }
        public int HolidayMissionOvertime { get; set; }
        public int Mazad_TimeR { get; set; }
        public int Holiday_KasrBh { get; set; }
        public int H_S_TimeRz { get; set; }
        public int H_E_TimeRz { get; set; }
        public double Peldavia_Prsnt { get; set; }
        public int HolidayOtherMorTime { get; set; }
        public int HolidayMissionTime { get; set; }
        public int RasmiMissionOvertime { get; set; }
        public bool Sh3_Shabka { get; set; }
        public int BranchCode { get; set; }

        #endregion

        #region Helper Properties

        /// <summary>
        /// Static and rebuilt on every access, so each caller gets a fresh array it may change
        /// without affecting other callers; it does not depend on any instance.
        /// </summary>
        public static string[] ShiftPropertyNames
        {
            get
            {
                List<string> shiftPropertyNames = new List<string>();
                // The bounds run from 1 to 7 inclusive, giving exactly seven names: "Sh1", "Sh2",
                // and so on up to "Sh7", in that order.
                for (int shiftIndex = 1; shiftIndex <= 7; shiftIndex++)
                {
                    shiftPropertyNames.Add("Sh" + shiftIndex.ToString());
                }
                return shiftPropertyNames.ToArray();
            }
        }

        /// <summary>
        /// The cast does not check that Ez_Type matches a defined member, so an unlisted number
        /// yields an enum value with no name rather than an exception.
        /// </summary>
        public DalnoroDefinitions.EzTypeGroupEnumeration EzTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.EzTypeGroupEnumeration)Ez_Type;
            }
        }

        /// <summary>
        /// Like EzTypeEnum, this casts without checking, so an unlisted Kasr_EsthType passes
        /// through as an unnamed enum value.
        /// </summary>
        public DalnoroDefinitions.KasrEsthTypeEnumeration Kasr_EsthTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.KasrEsthTypeEnumeration)Kasr_EsthType;
            }
        }

        #endregion

        #region Other Values Concerning Group

        /// <summary>
        /// Lazy cache: the first read finds the backing field empty, converts Mazad_Time and stores
        /// the result, so later reads skip the conversion. For example, if Mazad_Time is 0 on first
        /// read, the converted value is cached, and setting Mazad_Time afterwards leaves this
        /// property unchanged.
        /// </summary>
        public int Mazad_TimeStandardTime
        {
            get
            {
                if ((!Mazad_TimeStandardTime_NULLABLE.HasValue))
                    Mazad_TimeStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Mazad_Time);
                // The field was either already set or assigned just above, so the cast from the
                // nullable reads a stored value.
                return (int)Mazad_TimeStandardTime_NULLABLE;
            }
            // Assigning stores the value straight into the cache without touching Mazad_Time, so
            // this value wins over the raw field from then on.
            set
            {
                Mazad_TimeStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// Same cache pattern as Mazad_TimeStandardTime, fed from Mazad_TimeRz and stored in its
        /// own field, so the two never share a result.
        /// </summary>
        public int Mazad_TimeRzStandardTime
        {
            get
            {
                if ((!Mazad_TimeRzStandardTime_NULLABLE.HasValue))
                    Mazad_TimeRzStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Mazad_TimeRz);
                return (int)Mazad_TimeRzStandardTime_NULLABLE;
            }
            set
            {
                Mazad_TimeRzStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// Fed from Mazad_TimeR; its cache is independent of the other Mazad_Time variants.
        /// </summary>
        public int Mazad_TimeRStandardTime
        {
            get
            {
                if ((!Mazad_TimeRStandardTime_NULLABLE.HasValue))
                    Mazad_TimeRStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Mazad_TimeR);
                return (int)Mazad_TimeRStandardTime_NULLABLE;
            }
            set
            {
                Mazad_TimeRStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// Converts MaxHolidayW once on first read. An earlier assignment skips the conversion
        /// entirely.
        /// </summary>
        public int MaxHolidayWStandardTime
        {
            get
            {
                if ((!MaxHolidayWStandardTime_NULLABLE.HasValue))
                    MaxHolidayWStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MaxHolidayW);
                return (int)MaxHolidayWStandardTime_NULLABLE;
            }
            set
            {
                MaxHolidayWStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// MinHolidOver and MaxHolidOver are cached separately, so changing one after reading never
        /// changes the other's stored result.
        /// </summary>
        public int MinHolidOverStandardTime
        {
            get
            {
                if ((!MinHolidOverStandardTime_NULLABLE.HasValue))
                    MinHolidOverStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MinHolidOver);
                return (int)MinHolidOverStandardTime_NULLABLE;
            }
            set
            {
                MinHolidOverStandardTime_NULLABLE = value;
            }
        }

        public int MaxHolidOverStandardTime
        {
            get
            {
                if ((!MaxHolidOverStandardTime_NULLABLE.HasValue))
                    MaxHolidOverStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.MaxHolidOver);
                return (int)MaxHolidOverStandardTime_NULLABLE;
            }
            set
            {
                MaxHolidOverStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// H_S_Time and H_E_Time feed this pair of start and end values independently. Each is
        /// converted on its own first read, so they can come from different raw values if one raw
        /// field changes between the two reads.
        /// </summary>
        public int H_S_TimeStandardTime
        {
            get
            {
                if ((!H_S_TimeStandardTime_NULLABLE.HasValue))
                    H_S_TimeStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.H_S_Time);
                return (int)H_S_TimeStandardTime_NULLABLE;
            }
            set
            {
                H_S_TimeStandardTime_NULLABLE = value;
            }
        }

        public int H_E_TimeStandardTime
        {
            get
            {
                if ((!H_E_TimeStandardTime_NULLABLE.HasValue))
                    H_E_TimeStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.H_E_Time);
                return (int)H_E_TimeStandardTime_NULLABLE;
            }
            set
            {
                H_E_TimeStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// The Rz start and end pair follows the same rule as the H_S_Time and H_E_Time pair, each
        /// with its own backing field.
        /// </summary>
        public int H_S_TimeRzStandardTime
        {
            get
            {
                if ((!H_S_TimeRzStandardTime_NULLABLE.HasValue))
                    H_S_TimeRzStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.H_S_TimeRz);
                return (int)H_S_TimeRzStandardTime_NULLABLE;
            }
            set
            {
                H_S_TimeRzStandardTime_NULLABLE = value;
            }
        }

        public int H_E_TimeRzStandardTime
        {
            get
            {
                if ((!H_E_TimeRzStandardTime_NULLABLE.HasValue))
                    H_E_TimeRzStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.H_E_TimeRz);
                return (int)H_E_TimeRzStandardTime_NULLABLE;
            }
            set
            {
                H_E_TimeRzStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// Converts Kasr_Esth, not Kasr_EsthType; the type code is only read through
        /// Kasr_EsthTypeEnum and never converted.
        /// </summary>
        public int Kasr_EsthStandardTime
        {
            get
            {
                if ((!Kasr_EsthStandardTime_NULLABLE.HasValue))
                    Kasr_EsthStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Kasr_Esth);
                return (int)Kasr_EsthStandardTime_NULLABLE;
            }
            set
            {
                Kasr_EsthStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// Fed from Holiday_KasrEsth, which is separate from Kasr_Esth, so the two converted values
        /// are cached apart.
        /// </summary>
        public int Holiday_KasrEsthStandardTime
        {
            get
            {
                if ((!Holiday_KasrEsthStandardTime_NULLABLE.HasValue))
                    Holiday_KasrEsthStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Holiday_KasrEsth);
                return (int)Holiday_KasrEsthStandardTime_NULLABLE;
            }
            set
            {
                Holiday_KasrEsthStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// Converts Holiday_KasrBh on first read and keeps it until the setter overwrites it.
        /// </summary>
        public int Holiday_KasrBhStandardTime
        {
            get
            {
                if ((!Holiday_KasrBhStandardTime_NULLABLE.HasValue))
                    Holiday_KasrBhStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.Holiday_KasrBh);
                return (int)Holiday_KasrBhStandardTime_NULLABLE;
            }
            set
            {
                Holiday_KasrBhStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// Cached from HolidayMissionOvertime; it is unrelated to HolidayMissionTimeStandardTime
        /// further down, which reads a different raw field.
        /// </summary>
        public int HolidayMissionOvertimeStandardTime
        {
            get
            {
                if ((!HolidayMissionOvertimeStandardTime_NULLABLE.HasValue))
                    HolidayMissionOvertimeStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.HolidayMissionOvertime);
                return (int)HolidayMissionOvertimeStandardTime_NULLABLE;
            }
            set
            {
                HolidayMissionOvertimeStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// Converts RasmiMissionOvertime on first read, following the same cache rule as the other
        /// companions.
        /// </summary>
        public int RasmiMissionOvertimeStandardTime
        {
            get
            {
                if ((!RasmiMissionOvertimeStandardTime_NULLABLE.HasValue))
                    RasmiMissionOvertimeStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.RasmiMissionOvertime);
                return (int)RasmiMissionOvertimeStandardTime_NULLABLE;
            }
            set
            {
                RasmiMissionOvertimeStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// Reads HolidayOffOvertime once, then returns the stored minutes.
        /// </summary>
        public int HolidayOffOvertimeStandardTime
        {
            get
            {
                if ((!HolidayOffOvertimeStandardTime_NULLABLE.HasValue))
                    HolidayOffOvertimeStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.HolidayOffOvertime);
                return (int)HolidayOffOvertimeStandardTime_NULLABLE;
            }
            set
            {
                HolidayOffOvertimeStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// Cached from HolidayOtherMorTime; assigning here does not write back to the raw property.
        /// </summary>
        public int HolidayOtherMorTimeStandardTime
        {
            get
            {
                if ((!HolidayOtherMorTimeStandardTime_NULLABLE.HasValue))
                    HolidayOtherMorTimeStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.HolidayOtherMorTime);
                return (int)HolidayOtherMorTimeStandardTime_NULLABLE;
            }
            set
            {
                HolidayOtherMorTimeStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// The last companion, fed from HolidayMissionTime and stored in the last of the nullable
        /// fields below.
        /// </summary>
        public int HolidayMissionTimeStandardTime
        {
            get
            {
                if ((!HolidayMissionTimeStandardTime_NULLABLE.HasValue))
                    HolidayMissionTimeStandardTime_NULLABLE = DalnoroDateAndTimeMethods.ConvertTimeDurationToMinutes(this.HolidayMissionTime);
                return (int)HolidayMissionTimeStandardTime_NULLABLE;
            }
            set
            {
                HolidayMissionTimeStandardTime_NULLABLE = value;
            }
        }

        /// <summary>
        /// Each backing field is null until its companion is first read or assigned; null means the
        /// conversion has not run yet, and a stored value is never cleared afterwards.
        /// </summary>
        int? Mazad_TimeStandardTime_NULLABLE;
        int? Mazad_TimeRzStandardTime_NULLABLE;
        int? Mazad_TimeRStandardTime_NULLABLE;
        int? MaxHolidayWStandardTime_NULLABLE;
        int? MinHolidOverStandardTime_NULLABLE;
        int? MaxHolidOverStandardTime_NULLABLE;
        int? H_S_TimeStandardTime_NULLABLE;
        int? H_E_TimeStandardTime_NULLABLE;
        int? H_S_TimeRzStandardTime_NULLABLE;
        int? H_E_TimeRzStandardTime_NULLABLE;
        int? Kasr_EsthStandardTime_NULLABLE;
        int? Holiday_KasrEsthStandardTime_NULLABLE;
        int? Holiday_KasrBhStandardTime_NULLABLE;
        int? HolidayMissionOvertimeStandardTime_NULLABLE;
        int? RasmiMissionOvertimeStandardTime_NULLABLE;
        int? HolidayOffOvertimeStandardTime_NULLABLE;
        int? HolidayOtherMorTimeStandardTime_NULLABLE;
        /// <summary>
        /// Like the other fields, this starts as null on each new instance, so every object
        /// converts its own raw values independently.
        /// </summary>
        int? HolidayMissionTimeStandardTime_NULLABLE;

        #endregion

    }
}
