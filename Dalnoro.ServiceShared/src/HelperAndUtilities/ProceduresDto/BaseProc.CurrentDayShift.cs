/*
 * Exposes one employee's day-calculation inputs to routines built on BaseProc as protected
 * properties that read through employeeWorkData on every access and cache nothing. Flat settings
 * come straight from employeeWorkData. Day-level values come from the first item of
 * DayCalculationEmployeeDataPair. Shift values go one step further, into that item's
 * ShiftDayRelatedInfo. Setters write back into the same day object, so a value changed by one
 * routine is what every later read in the calculation sees. When the shift info is missing,
 * getters return fixed defaults and setters silently do nothing.
 */
using System;
using System.Linq;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using PD = MD.PersianDateTime.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        #region Support And Data Input For Calculation Proc

        /// <summary>
        /// Read-only pass-throughs with no logic of their own. Each read goes back to
        /// employeeWorkData, so if that object is replaced, the next read reflects the new one.
        /// </summary>
        protected bool CPeldavia_Dif { get { return employeeWorkData.CPeldavia_Dif; } }
        protected double CPeldavia_Prsnt { get { return employeeWorkData.CPeldavia_Prsnt; } }

        protected int C_H_S_Time { get { return employeeWorkData.C_H_S_Time; } }
        protected int C_H_E_Time { get { return employeeWorkData.C_H_E_Time; } }

        protected int CMazadTime { get { return employeeWorkData.CMazadTime; } }
        protected int CMazadTimeR { get { return employeeWorkData.CMazadTimeR; } }
        protected int CMazadTimeRz { get { return employeeWorkData.CMazadTimeRz; } }


        protected short CEz_Type { get { return employeeWorkData.CEz_Type; } }

        protected bool CFard_Absnt { get { return employeeWorkData.CFard_Absnt; } }

        protected bool CFard_Abs_T { get { return employeeWorkData.CFard_Abs_T; } }

        protected bool CBain_Esth { get { return employeeWorkData.CBain_Esth; } }

        protected bool CBain_Bh { get { return employeeWorkData.CBain_Bh; } }

        protected bool CBain_Bim { get { return employeeWorkData.CBain_Bim; } }

        protected int CHolidayKasr_Esth { get { return employeeWorkData.CHolidayKasr_Esth; } }

        protected short CKasr_EsthType { get { return employeeWorkData.CKasr_EsthType; } }
        protected int CKasr_Esth { get { return employeeWorkData.CKasr_Esth; } }

        /// <summary>
        /// The property name and the source field differ here: CKasrBim reads DeductionBim, and
        /// CKasrBh and CKasr_Gh below read DeductionBh and DeductionGh. Search by both names when
        /// tracing a value.
        /// </summary>
        protected int CKasrBim { get { return employeeWorkData.DeductionBim; } }

        protected int CKasrBh { get { return employeeWorkData.DeductionBh; } }

        protected int COtherMorTime { get { return employeeWorkData.COtherMorTime; } }

        protected int CMissionTime { get { return employeeWorkData.CMissionTime; } }

        protected int CKasr_Gh { get { return employeeWorkData.DeductionGh; } }

        /// <summary>
        /// Counts the entries in the day's calculation data file array. A null array yields 3
        /// rather than 0, while an empty but non-null array yields 0. So "no array" and "zero
        /// files" give different results to callers.
        /// </summary>
        protected int NumberOfCards
        {
            get
            {
                var calcDataFiles = employeeWorkData.DayCalculationEmployeeDataPair.Item1.CalculationDataFileInfoArray();

                if (calcDataFiles == null) return 3;

                return calcDataFiles.Length;
            }
        }
        /// <summary>
        /// Two separate day indices are read from the same day object: one marked for calculation
        /// and one plain. Each is recomputed on every access.
        /// </summary>
        protected int C_IndexOfDayForCalculation { get { return employeeWorkData.DayCalculationEmployeeDataPair.Item1.Index_of_Day_For_Calc(); } }
        protected int C_IndexOfDay { get { return employeeWorkData.DayCalculationEmployeeDataPair.Item1.Index_of_Day(); } }


        protected int C_DataFilesPCount { get { return employeeWorkData.DayCalculationEmployeeDataPair.Item1.DataFilesPCount(); } }
        protected bool C_IsRemezan { get { return employeeWorkData.DayCalculationEmployeeDataPair.Item1.IsRemezan(); } }
        /// <summary>
        /// The setter overwrites the date stored on the shared day object, so every later read of
        /// C_DatePersian in this calculation gets the new value.
        /// </summary>
        protected PD C_DatePersian
        {
            get
            {
                return employeeWorkData.DayCalculationEmployeeDataPair.Item1.DatePersian();
            }
            set
            {
                this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.DatePersian(value);
            }
        }

        protected DayTypeEnumeration C_DayTypeEnum
        {
            get
            {
                return employeeWorkData.DayCalculationEmployeeDataPair.Item1.DayTypeEnum();
            }
            set
            {
                this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.DayTypeEnum(value);
            }
        }

        /// <summary>
        /// The routine itself is passed into the accessor in both directions, so the stored status
        /// can depend on this routine's state as well as on the day object.
        /// </summary>
        protected CalenEnum C_CalendarDayStatusEnum
        {
            get
            {
                return employeeWorkData.DayCalculationEmployeeDataPair.Item1.CalendarDayStatusEnum(this);
            }
            set
            {
                this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.CalendarDayStatusEnum(this, value);
            }
        }

        /// <summary>
        /// Nullable, so callers must handle a day with no work program value. A null assigned here
        /// is passed through to the day object unchanged.
        /// </summary>
        protected WorkDayEnum? C_WorkProgramEnum
        {
            get
            {
                return employeeWorkData.DayCalculationEmployeeDataPair.Item1.WorkProgramEnum(this);
            }
            set
            {
                this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.WorkProgramEnum(this, value);
            }
        }

        /// <summary>
        /// Without shift info the getter reports shift number 1 and the setter drops the value. A
        /// write is therefore not guaranteed to be readable back afterwards.
        /// </summary>
        protected short C_Shift_No
        {
            get
            {
                // The getter fetches ShiftDayRelatedInfo once and reuses it. The setter below
                // calls it twice, once to test for null and once to write.
                var shiftDayPair = this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo();
                if (shiftDayPair == null) return 1;
                return shiftDayPair.Shift_No();
            }
            set
            {
                if (this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo() != null)
                {
                    this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo().Shift_No(value);
                }
            }
        }

        /// <summary>
        /// Defaults to 1 when shift info is missing, the same default as the shift number.
        /// </summary>
        protected short C_Shift_Type
        {
            get
            {
                var shiftDayPair = this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo();
                if (shiftDayPair == null) return 1;
                return shiftDayPair.Shift_Type();
            }
            set
            {
                if (this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo() != null)
                {
                    this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo().Shift_Type(value);
                }
            }
        }

        /// <summary>
        /// Goes through C_Shift_Type in both directions. With no shift info it therefore reads as
        /// (ShiftTypeEnumeration)1 and ignores writes. Casting a short that matches no enum member
        /// does not throw in C#.
        /// </summary>
        protected ShiftTypeEnumeration C_Shift_TypeEnum
        {
            get
            {
                return (ShiftTypeEnumeration)this.C_Shift_Type;
            }
            set
            {
                this.C_Shift_Type = (short)value;
            }
        }


        /// <summary>
        /// Time values default to 0 when shift info is missing. Callers cannot tell that case apart
        /// from a shift that really starts at 0.
        /// </summary>
        protected int C_ShiftStart_Time
        {
            get
            {
                var shiftDayPair = this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo();
                if (shiftDayPair == null) return 0;
                return shiftDayPair.ShiftStart_Time();
            }
            set
            {
                if (this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo() != null)
                {
                    this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo().ShiftStart_Time(value);
                }
            }
        }

        /// <summary>
        /// Also defaults to 0 without shift info, and writes are dropped in that case, as with the
        /// other shift setters.
        /// </summary>
        protected int C_ShiftAddedDay
        {
            get
            {
                var shiftDayPair = this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo();
                if (shiftDayPair == null) return 0;
                return shiftDayPair.ShiftAddedDay();
            }
            set
            {
                if (this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo() != null)
                {
                    this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo().ShiftAddedDay(value);
                }
            }
        }

        /// <summary>
        /// ShiftEnd_TimeP and ShiftEnd_Time below are stored and set separately. Assigning one here
        /// does not update the other.
        /// </summary>
        protected int C_ShiftEnd_TimeP
        {
            get
            {
                var shiftDayPair = this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo();
                if (shiftDayPair == null) return 0;
                return shiftDayPair.ShiftEnd_TimeP();
            }
            set
            {
                if (this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo() != null)
                {
                    this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo().ShiftEnd_TimeP(value);
                }
            }
        }

        protected int C_ShiftEnd_Time
        {
            get
            {
                var shiftDayPair = this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo();
                if (shiftDayPair == null) return 0;
                return shiftDayPair.ShiftEnd_Time();
            }
            set
            {
                if (this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo() != null)
                {
                    this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo().ShiftEnd_Time(value);
                }
            }
        }


        /// <summary>
        /// Read-only. It exposes a value already held by the shift info with the delay applied, and
        /// returns 0 when there is none. To change it, change the shift data itself, not this
        /// property.
        /// </summary>
        protected int C_ShiftStartTimeWithDelayApplied
        {
            get
            {
                var shiftDayPair = this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo();
                if (shiftDayPair == null) return 0;
                return shiftDayPair.ShiftStartTimeWithDelayApplied();
            }
        }

        /// <summary>
        /// Read-only counterpart of the delay-adjusted start above. It returns 0 without shift
        /// info.
        /// </summary>
        protected int C_ShiftEndTimeWithHurryApplied
        {
            get
            {
                var shiftDayPair = this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo();
                if (shiftDayPair == null) return 0;
                return shiftDayPair.ShiftEndTimeWithHurryApplied();
            }
        }

        /// <summary>
        /// Same pattern as the other shift times: 0 without shift info, and the write is dropped in
        /// that case.
        /// </summary>
        protected int C_ShiftPTime
        {
            get
            {
                var shiftDayPair = this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo();
                if (shiftDayPair == null) return 0;
                return shiftDayPair.ShiftPTime();
            }
            set
            {
                if (this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo() != null)
                {
                    this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo().ShiftPTime(value);
                }
            }
        }

        /// <summary>
        /// Shift_Time and Shift_Length below are separate values on the shift info. Setting one
        /// leaves the other unchanged.
        /// </summary>
        protected int C_Shift_Time
        {
            get
            {
                var shiftDayPair = this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo();
                if (shiftDayPair == null) return 0;
                return shiftDayPair.Shift_Time();
            }
            set
            {
                if (this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo() != null)
                {
                    this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo().Shift_Time(value);
                }
            }
        }


        protected int C_Shift_Length
        {
            get
            {
                var shiftDayPair = this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo();
                if (shiftDayPair == null) return 0;
                return shiftDayPair.Shift_Length();
            }
            set
            {
                if (this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo() != null)
                {
                    this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo().Shift_Length(value);
                }
            }
        }

        /// <summary>
        /// Reads GS_Time1 from the first shift part only. It returns 0 when the shift info is null,
        /// the part collection is null, or the collection is empty. ShiftPartDayRelatedInfoArray is
        /// called again for each check and for the read, and Count() may walk the whole sequence.
        /// </summary>
        protected int C_Shift_GSTime1
        {
            get
            {
                var shiftDayPair = this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo();
                if (shiftDayPair == null
                    || shiftDayPair.ShiftPartDayRelatedInfoArray() == null
                    || shiftDayPair.ShiftPartDayRelatedInfoArray().Count() < 1)
                {
                    return 0;
                }
                return shiftDayPair.ShiftPartDayRelatedInfoArray().ElementAt(0).GS_Time1();
            }
            set
            {
                // The setter applies the same three guards as the getter, so a write is applied
                // only when at least one shift part exists. Otherwise the value is discarded
                // without an error.
                var shiftDayPair = this.employeeWorkData.DayCalculationEmployeeDataPair.Item1.ShiftDayRelatedInfo();
                if (shiftDayPair != null
                    && shiftDayPair.ShiftPartDayRelatedInfoArray() != null
                    && shiftDayPair.ShiftPartDayRelatedInfoArray().Count() >= 1)
                {
                    shiftDayPair.ShiftPartDayRelatedInfoArray().ElementAt(0).GS_Time1(value);
                }
            }
        }


        #endregion Support And Data Input For Calculation Proc


    }
}
