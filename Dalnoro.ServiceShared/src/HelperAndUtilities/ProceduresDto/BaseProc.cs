/*
 * Gives derived calculation routines named, typed read/write access to one employee's day data.
 * Every property here reads from and writes to the FromToFileData object of the
 * CalculationEmployeeWorkData passed to the constructor, so no value is held in the routine
 * itself. Because each setter writes straight through, any other code holding the same work data
 * object sees a change as soon as a routine makes it. The class is partial and derives from
 * CustomRoutineBase. The byte, short, int and bool constants give derived code typed zero and
 * false values, which can be assigned to members such as Gender or FloatingType without a cast.
 */
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;

namespace Dalnoro.ServiceShared.HelperAndUtilities.ProceduresDto
{
    public partial class BaseProc : CustomRoutineBase
    {
        // ReSharper disable once InconsistentNaming
        protected const byte DefaultValueByte = 0;
        // ReSharper disable once InconsistentNaming
        protected const short DefaultValueShort = 0;
        // ReSharper disable once InconsistentNaming
        protected const int DefaultValueInt = 0;
        // ReSharper disable once InconsistentNaming
        protected const bool DefaultValueBool = false;
        /// <summary>
        /// This is the only state behind every property below. It is readonly, so the reference
        /// cannot be replaced after construction, but every setter still changes the object it
        /// points to.
        /// </summary>
        private readonly CalculationEmployeeWorkData employeeWorkData;
        
        /// <summary>
        /// The constructor does not set either array, so both start as null, and any code in this
        /// class that reads them has to allow for that.
        /// </summary>
        private CalculationDataFileInfo[] dataFiles;
        private CalculationDataFileInfo[] secondaryDataFiles;

        /// <summary>
        /// The reference is stored without a null check. A null argument, or work data whose
        /// FromToFileData is null, does not fail here; it throws a NullReferenceException on the
        /// first property access.
        /// </summary>
        protected BaseProc(CalculationEmployeeWorkData employeeWorkData)
        {
            this.employeeWorkData = employeeWorkData;
        }
        
        /// <summary>
        /// This maps to PersonnelNumber. Many property names below differ from the names on
        /// FromToFileData, so trace a value by the member it targets, not by the property name.
        /// </summary>
        protected int Emp_No
        {
            get { return this.employeeWorkData.FromToFileData.PersonnelNumber; }
            set { this.employeeWorkData.FromToFileData.PersonnelNumber = value; }
        }
        protected int? Pos_No
        {
            get { return this.employeeWorkData.FromToFileData.Pos_No; }
            set { this.employeeWorkData.FromToFileData.Pos_No = value; }
        }
        protected int Sec_No
        {
            get { return this.employeeWorkData.FromToFileData.Sec_No; }
            set { this.employeeWorkData.FromToFileData.Sec_No = value; }
        }
        protected int Grade_No
        {
            get { return this.employeeWorkData.FromToFileData.Grade_No; }
            set { this.employeeWorkData.FromToFileData.Grade_No = value; }
        }
        protected int Emp_Type
        {
            get { return this.employeeWorkData.FromToFileData.Emp_Type; }
            set { this.employeeWorkData.FromToFileData.Emp_Type = value; }
        }
        protected bool IsCut
        {
            get { return this.employeeWorkData.FromToFileData.IsCut; }
            set { this.employeeWorkData.FromToFileData.IsCut = value; }
        }
        
        protected bool HasBreakfast
        {
            get { return this.employeeWorkData.FromToFileData.HasBreakfast; }
            set { this.employeeWorkData.FromToFileData.HasBreakfast = value; }
        }
        protected bool HasLunch
        {
            get { return this.employeeWorkData.FromToFileData.HasLunch; }
            set { this.employeeWorkData.FromToFileData.HasLunch = value; }
        }
        protected bool HasDinner
        {
            get { return this.employeeWorkData.FromToFileData.HasDinner; }
            set { this.employeeWorkData.FromToFileData.HasDinner = value; }
        }

        /// <summary>
        /// This maps to WorkingDay, a PersianDateTime from the MD.PersianDateTime library.
        /// </summary>
        protected PersianDateTime Emp_Date
        {
            get { return this.employeeWorkData.FromToFileData.WorkingDay; }
            set { this.employeeWorkData.FromToFileData.WorkingDay = value; }
        }

        /// <summary>
        /// End_Date is nullable, while Emp_Date is not. Null is passed through in both directions,
        /// so callers must handle a missing end date themselves.
        /// </summary>
        protected PersianDateTime? End_Date
        {
            get { return this.employeeWorkData.FromToFileData.EndDate; }
            set { this.employeeWorkData.FromToFileData.EndDate = value; }
        }

        /// <summary>
        /// This is a short, so DefaultValueShort is the matching typed zero for comparisons and
        /// resets.
        /// </summary>
        protected short FloatingType
        {
            get { return this.employeeWorkData.FromToFileData.FloatingType; }
            set { this.employeeWorkData.FromToFileData.FloatingType = value; }
        }
        protected int MJobran
        {
            get { return this.employeeWorkData.FromToFileData.MJobran; }
            set { this.employeeWorkData.FromToFileData.MJobran = value; }
        }
        protected int RJobran
        {
            get { return this.employeeWorkData.FromToFileData.RJobran; }
            set { this.employeeWorkData.FromToFileData.RJobran = value; }
        }
        protected int EmployeeDelayTime
        {
            get { return this.employeeWorkData.FromToFileData.EmployeeDelayTime; }
            set { this.employeeWorkData.FromToFileData.EmployeeDelayTime = value; }
        }
        protected int EmployeeHurryTime
        {
            get { return this.employeeWorkData.FromToFileData.EmployeeHurryTime; }
            set { this.employeeWorkData.FromToFileData.EmployeeHurryTime = value; }
        }
        protected int DelayFloatingTime
        {
            get { return this.employeeWorkData.FromToFileData.DelayFloatingTime; }
            set { this.employeeWorkData.FromToFileData.DelayFloatingTime = value; }
        }
        protected int HurryFloatingTime
        {
            get { return this.employeeWorkData.FromToFileData.HurryFloatingTime; }
            set { this.employeeWorkData.FromToFileData.HurryFloatingTime = value; }
        }
        protected int ExitFloatingTime
        {
            get { return this.employeeWorkData.FromToFileData.ExitFloatingTime; }
            set { this.employeeWorkData.FromToFileData.ExitFloatingTime = value; }
        }
        protected int MaxFloatingTime
        {
            get { return this.employeeWorkData.FromToFileData.MaxFloatingTime; }
            set { this.employeeWorkData.FromToFileData.MaxFloatingTime = value; }
        }
        protected short MaxFloatingCount
        {
            get { return this.employeeWorkData.FromToFileData.MaxFloatingCount; }
            set { this.employeeWorkData.FromToFileData.MaxFloatingCount = value; }
        }
        protected bool FloatingToMor
        {
            get { return this.employeeWorkData.FromToFileData.FloatingToMor; }
            set { this.employeeWorkData.FromToFileData.FloatingToMor = value; }
        }
        protected bool FloatingState
        {
            get { return this.employeeWorkData.FromToFileData.FloatingState; }
            set { this.employeeWorkData.FromToFileData.FloatingState = value; }
        }
        
        /// <summary>
        /// This flag is a nullable short, unlike most flags here, which are bool. Null passes
        /// through unchanged when reading and when writing.
        /// </summary>
        protected short? Is_Karmand
        {
            get { return this.employeeWorkData.FromToFileData.IsKarmand; }
            set { this.employeeWorkData.FromToFileData.IsKarmand = value; }
        }
        protected bool Sys_Active
        {
            get { return this.employeeWorkData.FromToFileData.SysActive; }
            set { this.employeeWorkData.FromToFileData.SysActive = value; }
        }
        protected int Esteh_Save
        {
            get { return this.employeeWorkData.FromToFileData.EstehSave; }
            set { this.employeeWorkData.FromToFileData.EstehSave = value; }
        }
        protected bool Is_Janbaz
        {
            get { return this.employeeWorkData.FromToFileData.IsJanbaz; }
            set { this.employeeWorkData.FromToFileData.IsJanbaz = value; }
        }
        /// <summary>
        /// This maps to JanbazTime, and Janbaz_E_T below maps to JanbazEt. In both cases the
        /// property name is not the stored member's name.
        /// </summary>
        protected int Janbaz_Tim
        {
            get { return this.employeeWorkData.FromToFileData.JanbazTime; }
            set { this.employeeWorkData.FromToFileData.JanbazTime = value; }
        }
        protected short Janbaz_E_T
        {
            get { return this.employeeWorkData.FromToFileData.JanbazEt; }
            set { this.employeeWorkData.FromToFileData.JanbazEt = value; }
        }
        protected int Sabet_Ez
        {
            get { return this.employeeWorkData.FromToFileData.SabetEz; }
            set { this.employeeWorkData.FromToFileData.SabetEz = value; }
        }
        protected short Fix_Kar
        {
            get { return this.employeeWorkData.FromToFileData.FixKar; }
            set { this.employeeWorkData.FromToFileData.FixKar = value; }
        }
        protected short Is_Uniq
        {
            get { return this.employeeWorkData.FromToFileData.IsUniq; }
            set { this.employeeWorkData.FromToFileData.IsUniq = value; }
        }
        /// <summary>
        /// This maps to Karkerd, even though the property name ends in a digit.
        /// </summary>
        protected int? Karkerd3
        {
            get { return this.employeeWorkData.FromToFileData.Karkerd; }
            set { this.employeeWorkData.FromToFileData.Karkerd = value; }
        }
        /// <summary>
        /// The getter and setter behave differently. The getter turns null into 0 through
        /// GetValueOrDefault, but the setter stores null as given. For example, after Grp1_No =
        /// null, the stored Grp1No is null while Grp1_No reads 0. So HasValue on this property is
        /// always true and cannot tell an unset group from group 0. To see whether the group is
        /// set, read Grp1No on FromToFileData. Grp2_No through Grp5_No behave the same way.
        /// </summary>
        protected int? Grp1_No
        {
            get { return this.employeeWorkData.FromToFileData.Grp1No.GetValueOrDefault(); }
            set { this.employeeWorkData.FromToFileData.Grp1No = value; }
        }
        protected int? Grp2_No
        {
            get { return this.employeeWorkData.FromToFileData.Grp2No.GetValueOrDefault(); }
            set { this.employeeWorkData.FromToFileData.Grp2No = value; }
        }
        protected int? Grp3_No
        {
            get { return this.employeeWorkData.FromToFileData.Grp3No.GetValueOrDefault(); }
            set { this.employeeWorkData.FromToFileData.Grp3No = value; }
        }
        protected int? Grp4_No
        {
            get { return this.employeeWorkData.FromToFileData.Grp4No.GetValueOrDefault(); }
            set { this.employeeWorkData.FromToFileData.Grp4No = value; }
        }
        protected int? Grp5_No
        {
            get { return this.employeeWorkData.FromToFileData.Grp5No.GetValueOrDefault(); }
            set { this.employeeWorkData.FromToFileData.Grp5No = value; }
        }
        /// <summary>
        /// This is a byte, so DefaultValueByte is the matching zero without a cast.
        /// </summary>
        protected byte Gender
        {
            get { return this.employeeWorkData.FromToFileData.Gender; }
            set { this.employeeWorkData.FromToFileData.Gender = value; }
        }
        protected bool IsNaft
        {
            get { return this.employeeWorkData.FromToFileData.IsNaft; }
            set { this.employeeWorkData.FromToFileData.IsNaft = value; }
        }
        protected int NaftKasrKh
        {
            get { return this.employeeWorkData.FromToFileData.NaftKasrKh; }
            set { this.employeeWorkData.FromToFileData.NaftKasrKh = value; }
        }
        protected int NaftIncKh
        {
            get { return this.employeeWorkData.FromToFileData.NaftIncKh; }
            set { this.employeeWorkData.FromToFileData.NaftIncKh = value; }
        }
        /// <summary>
        /// NaftKhPlace is nullable and, unlike the Grp properties, passes null through in both
        /// directions.
        /// </summary>
        protected short? NaftKhPlace
        {
            get { return this.employeeWorkData.FromToFileData.NaftKhPlace; }
            set { this.employeeWorkData.FromToFileData.NaftKhPlace = value; }
        }
        protected int? ServiceNumber
        {
            get { return this.employeeWorkData.FromToFileData.ServiceNumber; }
            set { this.employeeWorkData.FromToFileData.ServiceNumber = value; }
        }
        /// <summary>
        /// None of these properties has its own backing field. A new property added here needs a
        /// matching member on FromToFileData, and its setter changes the shared work data the same
        /// way.
        /// </summary>
        protected int MaxHardWorkMors
        {
            get { return this.employeeWorkData.FromToFileData.MaxHardWorkMors; }
            set { this.employeeWorkData.FromToFileData.MaxHardWorkMors = value; }
        }
    }
}
