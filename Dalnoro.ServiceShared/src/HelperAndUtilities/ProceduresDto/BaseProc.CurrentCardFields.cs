/*
 * Exposes the employee's work-program state as flat protected properties, so procedure code can
 * read and write it without null checks. A Ramezan holiday count is kept in a temporary dictionary
 * under a string key, and two byte-valued counts are built from it and from other holiday counts.
 * The C_ properties forward to the current data file record and the P_ properties forward to the
 * previous one. Both are reached through employeeWorkData.TempWorkProgram. When the target record
 * or index is null, getters return zero, false or the enum default, and setters do nothing, so a
 * write made before a record exists is lost.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        ////////////تعداد روزهای رمضان
        protected int WorkProgramRamezanHolidaysCount
        {
            // The value is stored in the dictionary that TempDictionary returns for the current
            // work program, so any other code using the same key sees it.
            set { TempDictionary(employeeWorkData.TempWorkProgram)["WorkProgramRamezanHolidaysCount"] = value; }
            // Convert.ToInt32 turns a stored null into 0 and converts a boxed number of another
            // numeric type to int.
            get { return Convert.ToInt32(TempDictionary(employeeWorkData.TempWorkProgram)["WorkProgramRamezanHolidaysCount"]); }
        }

        /// <summary>
        /// The byte plus int sum is an int, and the cast keeps only its low eight bits in an
        /// unchecked context. For example, 200 + 100 = 300 reads as 44.
        /// </summary>
        protected byte WorkProgramWorkDaysCount => (byte)(WorkProgramHolidaysCount + WorkProgramRamezanHolidaysCount);

        /////////////تعداد روزهای تعطیل
        protected byte WorkProgramHolidaysCount => (byte)(WorkProgramNonRamezanHolidaysCount + WorkProgramOnLineRamezanHolidaysCount);

        #region روش تغییر یافته Property های پروسیجر ها

        protected int C_DataFileIndex
        {
            set
            {
                // An index is overwritten only if one is already set. When the current index is
                // null, the assignment is dropped, so this setter cannot select a first record.
                var temp = employeeWorkData.TempWorkProgram.DataFileIndex;
                if (temp != null)
                {
                    employeeWorkData.TempWorkProgram.DataFileIndex = value;
                }
            }
            // Null reads as 0, which callers cannot tell apart from a real index of 0.
            get { return employeeWorkData.TempWorkProgram.DataFileIndex ?? 0; }
        }
        protected int C_Date
        {
            set
            {
                // CurrentDataFile is read once and written through only if it is present. Every C_
                // setter below follows this pattern.
                var dataFile = employeeWorkData.TempWorkProgram.CurrentDataFile;
                if (dataFile != null)
                {
                    dataFile.Date = value;
                }
            }
            // The null-conditional read yields int?, and ?? maps a missing record to 0.
            get { return employeeWorkData.TempWorkProgram.CurrentDataFile?.Date ?? 0; }
        }

        protected short C_Time
        {
            set
            {
                var dataFile = employeeWorkData.TempWorkProgram.CurrentDataFile;
                if (dataFile != null)
                {
                    dataFile.Time = value;
                }
            }
            get { return employeeWorkData.TempWorkProgram.CurrentDataFile?.Time ?? 0; }
        }

        protected short C_TimeP
        {
            set
            {
                var dataFile = employeeWorkData.TempWorkProgram.CurrentDataFile;
                if (dataFile != null)
                {
                    dataFile.TimeP = value;
                }
            }
            get { return employeeWorkData.TempWorkProgram.CurrentDataFile?.TimeP ?? 0; }
        }
        protected short C_TimePOrginal
        {
            set
            {
                var dataFile = employeeWorkData.TempWorkProgram.CurrentDataFile;
                if (dataFile != null)
                {
                    dataFile.TimePOrginal = value;
                }
            }
            get { return employeeWorkData.TempWorkProgram.CurrentDataFile?.TimePOrginal ?? 0; }
        }
        protected short C_Duration
        {
            set
            {
                var dataFile = employeeWorkData.TempWorkProgram.CurrentDataFile;
                if (dataFile != null)
                {
                    dataFile.Duration = value;
                }
            }
            get { return employeeWorkData.TempWorkProgram.CurrentDataFile?.Duration ?? 0; }
        }

        protected short? C_DurationP
        {
            set
            {
                var dataFile = employeeWorkData.TempWorkProgram.CurrentDataFile;
                if (dataFile != null)
                {
                    dataFile.DurationP = value;
                }
            }
            // Unlike its neighbours, this getter passes null through. Null therefore means either
            // that there is no current record or that the record has no DurationP value.
            get { return employeeWorkData.TempWorkProgram.CurrentDataFile?.DurationP; }
        }

        protected bool C_Modify
        {
            set
            {
                var dataFile = employeeWorkData.TempWorkProgram.CurrentDataFile;
                if (dataFile != null)
                {
                    dataFile.Modify = value;
                }
            }
            get { return employeeWorkData.TempWorkProgram.CurrentDataFile?.Modify ?? false; }
        }

        protected bool C_PrevDay
        {
            set
            {
                var dataFile = employeeWorkData.TempWorkProgram.CurrentDataFile;
                if (dataFile != null)
                {
                    dataFile.PrevDay = value;
                }
            }
            get { return employeeWorkData.TempWorkProgram.CurrentDataFile?.PrevDay ?? false; }
        }

        /// <summary>
        /// C_StatusEnum and C_Status share the same StatusEnum field, so writing either one changes
        /// what the other reads.
        /// </summary>
        protected CardNumberEnumeration C_StatusEnum
        {
            set
            {
                var dataFile = employeeWorkData.TempWorkProgram.CurrentDataFile;
                if (dataFile != null)
                {
                    dataFile.StatusEnum = value;
                }
            }
            get { return employeeWorkData.TempWorkProgram.CurrentDataFile?.StatusEnum ?? default(CardNumberEnumeration); }
        }
        protected short C_Status
        {
            set
            {
                var dataFile = employeeWorkData.TempWorkProgram.CurrentDataFile;
                if (dataFile != null)
                {
                    // Any short is cast to the enum, even one that names no defined member,
                    // because no range check is made.
                    dataFile.StatusEnum = (CardNumberEnumeration)value;
                }
            }
            // The enum is converted through int to short. With no current record, this reads
            // default(CardNumberEnumeration), whose numeric value is 0.
            get { return (short)(int)(employeeWorkData.TempWorkProgram.CurrentDataFile?.StatusEnum ?? default(CardNumberEnumeration)); }
        }

        #endregion


        #region روش تغییر یافته Property های پروسیجر ها

        /// <summary>
        /// Like C_DataFileIndex, but for PreviousDataFileIndex: it writes only when an index is
        /// already set and reads null as 0.
        /// </summary>
        protected int P_DataFileIndex
        {
            set
            {
                var temp = employeeWorkData.TempWorkProgram.PreviousDataFileIndex;
                if (temp != null)
                {
                    employeeWorkData.TempWorkProgram.PreviousDataFileIndex = value;
                }
            }
            get { return employeeWorkData.TempWorkProgram.PreviousDataFileIndex ?? 0; }
        }

        protected int P_Date
        {
            set
            {
                // P_ properties use PreviousDataFile with the same null handling as the C_ ones,
                // so with no previous record P_Date and P_Time read 0.
                var dataFile = employeeWorkData.TempWorkProgram.PreviousDataFile;
                if (dataFile != null)
                {
                    dataFile.Date = value;
                }
            }
            get { return employeeWorkData.TempWorkProgram.PreviousDataFile?.Date ?? 0; }
        }

        protected short P_Time
        {
            set
            {
                var dataFile = employeeWorkData.TempWorkProgram.PreviousDataFile;
                if (dataFile != null)
                {
                    dataFile.Time = value;
                }
            }
            get { return employeeWorkData.TempWorkProgram.PreviousDataFile?.Time ?? 0; }
        }

        #endregion

    }
}
