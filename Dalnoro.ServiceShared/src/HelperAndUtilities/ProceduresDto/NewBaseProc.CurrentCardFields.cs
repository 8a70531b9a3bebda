/*
 * Exposes the fields of the employee's current card data file (the C_ properties) and progress
 * data file (the P_ properties) as plain properties, plus weekly work-day and holiday totals from
 * the work program settings. Each data-file accessor first compares the file with
 * NewCalculationDataFileInfoHolder.NewDataFileInfo. When they match, getters return a fallback
 * value and setters are ignored. Most fallbacks are read from EmbeddedBlobReader at a fixed
 * offset; the flags fall back to false and C_DurationP to null. Callers can therefore read these
 * properties without null checks, but a write only sticks once a real data file is attached.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Singletons;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class NewBaseProc : CustomRoutineBase
    {
       /// <summary>
       /// Adds the regular and extra weekly work days and casts the sum to byte; for example 5
       /// regular plus 1 extra gives 6.
       /// </summary>
       protected byte WorkProgramWorkDaysCount
       { get { return (byte)(employeeWorkData.WorkProgramSetting.WorkDaysPerWeekCount + employeeWorkData.WorkProgramSetting.WorkDaysExtraPerWeekCount); } }

       /// <summary>
       /// Holiday total built the same way as the work-day count: regular plus extra weekly
       /// holidays, cast to byte.
       /// </summary>
       protected byte WorkProgramHolidaysCount
       { get { return (byte)(employeeWorkData.WorkProgramSetting.HolidaysPerWeekCount + employeeWorkData.WorkProgramSetting.HolidaysExtraPerWeekCount); } }

       #region Insert

       /// <summary>
       /// A missing index reads as 0, so callers cannot tell "no index" from index 0 through this
       /// property.
       /// </summary>
       protected int C_DataFileIndex
       {
           get { return employeeWorkData.EmployeeWithDailyWork.DataFileIndex ?? 0; }
           // The setter only overwrites an index that already has a value; assigning to a null
           // index leaves it null, so this cannot create an index.
           set
           {
               var number = employeeWorkData.EmployeeWithDailyWork.DataFileIndex;
               if (number.HasValue)
               {
                   employeeWorkData.EmployeeWithDailyWork.DataFileIndex = value;
               }
           }
       }

       protected int C_Date
       {
           // For the new-file sentinel the date comes from the embedded blob rather than from a
           // data file; the other C_ getters follow the same pattern at their own offsets.
           get { return employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo ? employeeWorkData.EmployeeWithDailyWork.DataFile.Date : EmbeddedBlobReader.ReadInt32At(1544); }
           set
           {
               // The write is skipped for the sentinel so the shared placeholder object is never
               // changed; every setter below repeats this guard.
               if (employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   employeeWorkData.EmployeeWithDailyWork.DataFile.Date = value;
               }

           }
       }

       protected short C_Time
       {
           // The blob value is read as a 32-bit integer and explicitly cast to short, as in the
           // other short fallbacks.
           get { return employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo ? employeeWorkData.EmployeeWithDailyWork.DataFile.Time : (short)EmbeddedBlobReader.ReadInt32At(1548); }
           set
           {
               if (employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   employeeWorkData.EmployeeWithDailyWork.DataFile.Time = value;
               }
           }
       }

       protected short C_TimeP
       {
           get { return employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo ? employeeWorkData.EmployeeWithDailyWork.DataFile.TimeP : (short)EmbeddedBlobReader.ReadInt32At(1552); }
           set
           {
               if (employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   employeeWorkData.EmployeeWithDailyWork.DataFile.TimeP = value;
               }
           }
       }

       protected short C_TimePOrginal
       {
           get { return employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo ? employeeWorkData.EmployeeWithDailyWork.DataFile.TimePOrginal : (short)EmbeddedBlobReader.ReadInt32At(1556); }
           set
           {
               if (employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   employeeWorkData.EmployeeWithDailyWork.DataFile.TimePOrginal = value;
               }
           }
       }

       protected short C_Duration
       {
           get { return employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo ? employeeWorkData.EmployeeWithDailyWork.DataFile.Duration : (short)EmbeddedBlobReader.ReadInt32At(1560); }
           set
           {
               if (employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   employeeWorkData.EmployeeWithDailyWork.DataFile.Duration = value;
               }
           }
       }

       /// <summary>
       /// Unlike the other numeric properties, this one has no blob fallback: it yields null when
       /// the sentinel is attached.
       /// </summary>
       protected short? C_DurationP
       {
           get
           {
               // Sentinel case is tested first so the data file's DurationP is only read for a
               // real file.
               if (employeeWorkData.EmployeeWithDailyWork.DataFile == NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   return null;
               }
               return employeeWorkData.EmployeeWithDailyWork.DataFile.DurationP;
           }
           set
           {
               if (employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   employeeWorkData.EmployeeWithDailyWork.DataFile.DurationP = value;
               }
           }
       }

       protected bool C_Modify
       {
           // The modify flag reads as false when no real data file is present.
           get { return employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo ? employeeWorkData.EmployeeWithDailyWork.DataFile.Modify : false; }
           set
           {
               if (employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   employeeWorkData.EmployeeWithDailyWork.DataFile.Modify = value;
               }
           }
       }

       protected bool C_PrevDay
       {
           // The previous-day flag also defaults to false for the sentinel.
           get { return employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo ? employeeWorkData.EmployeeWithDailyWork.DataFile.PrevDay : false; }
           set
           {
               if (employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   employeeWorkData.EmployeeWithDailyWork.DataFile.PrevDay = value;
               }
           }
       }

       /// <summary>
       /// Typed view of the data file's Status; its fallback is read from its own offset, separate
       /// from C_Status.
       /// </summary>
       protected CardNumberEnumeration C_StatusEnum
       {
           get { return employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo ? employeeWorkData.EmployeeWithDailyWork.DataFile.Status : (CardNumberEnumeration)EmbeddedBlobReader.ReadInt32At(1572); }
           set
           {
               if (employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   employeeWorkData.EmployeeWithDailyWork.DataFile.Status = value;
               }
           }
       }

       /// <summary>
       /// Same Status field as C_StatusEnum, exposed as a short: the getter casts the enum to short
       /// and the setter casts the short back to the enum. For the sentinel it reads a different
       /// blob offset, so the two views are not guaranteed to agree in that case.
       /// </summary>
       protected short C_Status
       {
           get { return employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo ? ((short)employeeWorkData.EmployeeWithDailyWork.DataFile.Status) : (short)EmbeddedBlobReader.ReadInt32At(1576); }
           set
           {
               if (employeeWorkData.EmployeeWithDailyWork.DataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   // The setter casts the short to CardNumberEnumeration directly, so a number
                   // with no matching member is stored as is.
                   employeeWorkData.EmployeeWithDailyWork.DataFile.Status = ((CardNumberEnumeration)value);
               }
           }
       }
       #endregion

       #region Progress
       /// <summary>
       /// The progress index behaves like C_DataFileIndex: GetValueOrDefault turns a null index
       /// into 0.
       /// </summary>
       protected int P_DataFileIndex
       {
           get { var number = employeeWorkData.EmployeeWithDailyWork.ProgressDataFileIndex; return number.GetValueOrDefault(); }
           set
           {

               var number = employeeWorkData.EmployeeWithDailyWork.ProgressDataFileIndex;
               // As with the current index, the progress index can only be replaced, never set
               // from null.
               if (number.HasValue)
               {
                   employeeWorkData.EmployeeWithDailyWork.ProgressDataFileIndex = value;
               }
           }
       }

       /// <summary>
       /// The progress accessors check ProgressDataFile, not DataFile, against the sentinel. This
       /// lets the current and progress files each be a real file or a placeholder independently.
       /// </summary>
       protected int P_Date
       {
           get { return employeeWorkData.EmployeeWithDailyWork.ProgressDataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo ? employeeWorkData.EmployeeWithDailyWork.ProgressDataFile.Date : EmbeddedBlobReader.ReadInt32At(1580); }
           set
           {
               if (employeeWorkData.EmployeeWithDailyWork.ProgressDataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   employeeWorkData.EmployeeWithDailyWork.ProgressDataFile.Date = value;
               }
           }
       }

       protected short P_Time
       {
           // The progress time falls back to its own blob offset, separate from the current-file
           // time.
           get { return employeeWorkData.EmployeeWithDailyWork.ProgressDataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo ? employeeWorkData.EmployeeWithDailyWork.ProgressDataFile.Time : (short)EmbeddedBlobReader.ReadInt32At(1584); }
           set
           {
               if (employeeWorkData.EmployeeWithDailyWork.ProgressDataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   employeeWorkData.EmployeeWithDailyWork.ProgressDataFile.Time = value;
               }
           }
       }

       protected short P_TimeP
       {
           // Progress TimeP uses the same guard; this block has no progress counterpart for
           // TimePOrginal, Duration or Status.
           get { return employeeWorkData.EmployeeWithDailyWork.ProgressDataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo ? employeeWorkData.EmployeeWithDailyWork.ProgressDataFile.TimeP : (short)EmbeddedBlobReader.ReadInt32At(1588); }
           set
           {
               if (employeeWorkData.EmployeeWithDailyWork.ProgressDataFile != NewCalculationDataFileInfoHolder.NewDataFileInfo)
               {
                   employeeWorkData.EmployeeWithDailyWork.ProgressDataFile.TimeP = value;
               }
           }
       }

       #endregion

    }
}
