/*
 * Builds a default employee record for a new entry. It first looks up, at level d1, the section,
 * grade and group with the smallest number, using three components that share this component's
 * Database and SharedParameter. It then gets an object from EmployeeDA.Create and fills every
 * field with an empty, false, null or EDigit value. The looked-up grade and group numbers go into
 * several fields of that object. Nothing here writes the object back; it is only returned to the
 * caller.
 */
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using System;
using System.Linq;
using System.Transactions;
using MD.PersianDateTime;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        internal Data.Employee BuildEmployee()
        {
            // These EDigit.d0 values stay in place for any lookup that finds no matching row.
            int Sec_No = (int)EDigit.d0;
            int Grade_No = (int)EDigit.d0;
            short Grp_No = (short)EDigit.d0;

            // دریافت پایین ترین سطح رتبه سازمانی
            using (SectionComponent SC = new SectionComponent(this.Database, this.SharedParameter)) // SC
            {
                using (GradeComponent GC = new GradeComponent(this.Database, this.SharedParameter)) // GC
                {
                    using (GroupComponent CC = new GroupComponent(this.Database, this.SharedParameter)) // CC
                    {
                        // Among the section rows at level d1 this takes the lowest Sec_No, so with
                        // rows numbered 7 and 3 it picks 3. If there are none, FirstOrDefault
                        // gives null and Sec_No keeps its default.
                        var section = SC.GetAll(row => row.Sec_Level == (short)EDigit.d1).OrderBy(row => row.Sec_No).FirstOrDefault();
                        if (section != null)
                            Sec_No = section.Sec_No;

                        // Grade and group are picked the same way: the lowest number at level d1,
                        // or the default when no row matches.
                        var grade = GC.GetAll(row => row.Grade_Level == (short)EDigit.d1).OrderBy(row => row.Grade_No).FirstOrDefault();
                        if (grade != null)
                            Grade_No = grade.Grade_No;

                        var group = CC.GetAll(row => row.Grp_Level == (short)EDigit.d1).OrderBy(row => row.Grp_No).FirstOrDefault();
                        if (group != null)
                            Grp_No = group.Grp_No;
                    }
                }
            }


            var obj = this.Database.EmployeeDA.Create();

            obj.Emp_No = (int)EDigit.dV0;
            obj.UserIdentity_No = (int)EDigit.dV0;
            obj.Emp_FName = string.Empty;
            obj.Emp_LName = string.Empty;
            // Comparing d0 with itself is always true, so Emp_Active is true; the next line's !=
            // is always false, so Emp_IsSpecial is false.
            obj.Emp_Active = (int)EDigit.d0 == (int)EDigit.d0;
            obj.Emp_IsSpecial = (int)EDigit.d0 != (int)EDigit.d0;


            // This null nullable is used to clear Sec_No, Grade_No, Grp_No and DinnerTime.
            System.Nullable<int> null_Int;
            null_Int = null;

            obj.Sec_No = null_Int;
            // BirthDate defaults to today's date, converted through the MD.PersianDateTime
            // extension.
            obj.BirthDate = DateTime.Now.ToPersianDateTime().Date;
            obj.CityName = string.Empty;
            obj.Emp_Code = (int)EDigit.d0;
            obj.Emp_FatherName = string.Empty;
            obj.Emp_Gender = false;
            obj.Emp_Marital = false;
            obj.Emp_NationalID_No = (long)EDigit.d0;
            obj.EntekhabID = string.Empty;
            null_Int = null;

            obj.Grade_No = null_Int;
            obj.Grp_No = null_Int;
            // The looked-up group number goes to Post_No and to WorkshiftType_No, while Grp_No
            // itself stays null.
            obj.Post_No = Grp_No;
            obj.StartOfWorkTime = string.Empty;
            obj.EndOfWorkTime = string.Empty;
            obj.BreakfastTime = string.Empty;
            obj.LunchTime = string.Empty;
            null_Int = null;

            obj.DinnerTime = null_Int;
            obj.ShiftPeriod = (byte)EDigit.d0;
            obj.AllowOvertimeExceptLimits = false;
            obj.AllowWork24Hours = false;
            obj.DisableAutomatedLeaveOvertimeTransfer = false;
            obj.LeaveAndOvertimeMutuallyExclusive = (short)EDigit.d0;
            obj.OperationLastDate = string.Empty;
            obj.TimeClockModel = (short)EDigit.d0;
            obj.Location_No = null;
            // The looked-up grade number goes to FBaseItem_No and to BasePrivilege_No.
            obj.FBaseItem_No = Grade_No;
            obj.Space = (short)EDigit.d0;
            obj.DriverLicenceCategory = string.Empty;
            obj.DriverLicenceGrade = (short)EDigit.d0;
            obj.DriverLicenseExpiration = null;
            obj.DriverLicenseIssueDate = null;
            obj.EmployeeWorkingMinPerDay = (int)EDigit.d0;
            obj.AllowAutomaticOvertime = false;
            obj.ShiftForFullDay = false;
            obj.Gov_No = (short)EDigit.d0;
            obj.HasCardReader = false;
            obj.HasFingerprintScanner = false;
            obj.IsHollyday = false;
            obj.AllowSpecialOvertime = false;
            obj.WorkshiftType_No = Grp_No;
            obj.EditableByAdminOnly = false;
            obj.CartableNeedsConfirmation1 = false;
            obj.CartableNeedsConfirmation2 = false;
            obj.CartableNeedsConfirmation3 = false;
            obj.CartableNeedsConfirmation4 = false;
            obj.CartableNeedsConfirmation5 = false;
            obj.NeedToBeSubjectedToSafetyRules = false;
            obj.ImageName = (short)EDigit.d0;
            obj.UseCardReader = false;
            obj.UseFingerprintScanner = false;
            obj.BasePrivilege_No = Grade_No;
            obj.AccessGroups = (short)EDigit.d0;
            obj.Enroll_Station_No = (int)EDigit.dV0;
            obj.FKEmployee_No = (int)EDigit.dV0;
            // All five FKEmployee references are cleared; only FKEmployee_No gets a value.
            obj.FKEmployee = null;
            obj.FKEmployee1 = null;
            obj.FKEmployee2 = null;
            obj.FKEmployee3 = null;
            obj.FKEmployee4 = null;

            return obj;
        }
    }
}
