/*
 * Builds a new Employee entity filled with default values. It briefly opens grade and group
 * components on the parent's calser and data context, and takes the lowest-ordered grade and
 * group. Their Order values seed PunchCardID, EmployeeCode and PunchCardID4Digit. Every other
 * field gets a fixed constant, an empty string, null or a newly constructed PersianDateTime. Both
 * components are disposed before the entity is created, and the entity is returned without being
 * stored.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Data;
using MD.PersianDateTime;


using System.Linq;

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    public partial class ZaltaVelSelfEmployeeComponent : SelfBaseComponent
    {

        private Employee BuildEmployee()
        {
            // These fallbacks stand when the lookups find nothing: PunchCardID becomes "1", and
            // EmployeeCode and PunchCardID4Digit become 0.
            int punchCardID = 1;
            short employeeID = default(short);
            // Both components share the caller's ParentCalser and ParentDataContext, and the using
            // blocks dispose them as soon as the two lookups finish.
            using (var gradeComponent = new GradeComponent(this.ParentCalser, this.ParentDataContext))
            using (var groupComponent = new GroupComponent(this.ParentCalser, this.ParentDataContext))
            {
                // Sorting ascending and taking the first row picks the smallest Order; for grades
                // ordered 3 and 5, punchCardID becomes 3 and PunchCardID ends up "3". An empty
                // grade list yields null, so the default of 1 is kept.
                var grade = gradeComponent.GetAllGrades().OrderBy(g => g.Order).FirstOrDefault();
                if (grade != null)
                    punchCardID = grade.Order;
                // The same rule applies to groups: the lowest Order wins, and an empty list leaves
                // employeeID at 0.
                var group = groupComponent.GetGroups().OrderBy(g => g.Order).FirstOrDefault();
                if (group != null)
                    employeeID = group.Order;
            }
            Employee entity = new Employee();
            // The grade-derived number is stored as its decimal text.
            entity.PunchCardID = punchCardID.ToString(); ;
            // EmployeeCode holds the group-derived number as text, while PunchCardID4Digit below
            // keeps the same number as a short.
            entity.EmployeeCode =  employeeID.ToString(); ;
            entity.FirstName = string.Empty;
            entity.LastName = string.Empty;
            entity.CanSendEmail = false;
            entity.CanReceiveEmail = false;
            int? intNulValue = null;
            entity.ImmediateSupervisorEMPID = intNulValue;
            // The birth date is a PersianDateTime built with its parameterless constructor rather
            // than a date read from data; the entry and termination dates below are built the same
            // way.
            var pDateTime = new PersianDateTime();
            entity.BirthDate = pDateTime;
            entity.Grade = string.Empty;
            entity.Group = string.Empty;
            entity.CostCenterCode = string.Empty;
            entity.CostCenterCode2 = string.Empty;
            entity.JobID = string.Empty;
            entity.RoleCode = string.Empty;

            intNulValue = null;
            entity.ManagerID = intNulValue;

            entity.EmployeeEntryDate = new PersianDateTime();
            entity.EmployeeTerminateDate = new PersianDateTime();
            entity.FromBranch = string.Empty;
            entity.ToBranch = string.Empty;
            entity.DestinationCode = string.Empty;
            entity.HostileCode = string.Empty;
            entity.EmployeeType = 1;
            // This is the same group Order used for EmployeeCode, so the two fields always agree
            // in a freshly built entity.
            entity.PunchCardID4Digit = employeeID;
            entity.InActiveType = null;
            entity.IsTempWorker = (byte)1;
            entity.CanBeOvertimeApproved = false;
            entity.CanBeAbsenceApproved = false;
            entity.NeedUserFile = false;
            entity.OrgPostType = 143;
            entity.FingerPrintRegistered = (byte)1;
            entity.EmployeeStatus = 1;
            entity.JobLevel = 143;
            entity.WorkPeriodType = 0;
            entity.EmployeeHoursWorkPerDay = 4;
            entity.EmployeeHoursWorkPerWeek = 44;
            entity.IsHoursDifferentForDays = false;
            entity.IsSalaryPaymentStaticPerPeriod = false;
            entity.SalaryPaymentType = 1;
            entity.SalaryPaymentPeriods = 3;
            entity.SalaryPaymentArray = (short)1;
            entity.PaymentOrganizationID = 21;
            entity.BankBranch = 1;
            entity.AccountableUnitOrgCode = 0;
            entity.CompaniesDefinitionsID = 0;

            entity.BankCode = string.Empty;

            entity.BankAccountNumber = string.Empty;
            entity.BankForgeinAccountNumber = string.Empty;
            entity.SheabExpiredrCheckDate = string.Empty;
            entity.EmployeeAbsenseCorrectionExpirationDate = string.Empty;
            intNulValue = null;
            entity.OverTimeMonthlyLimit = intNulValue;
            entity.OverTimeDailyLimit = 5;
            entity.IsOverTimeLimitedToWorkPeriod = 1;
            entity.MinWorkPeriodForOvertime = (short) 6;
            entity.MaxOverTimeForNextWorkPeriod = (short)8;
            entity.HideDataBeforeYear = (short?)8;
            entity.LanguageForRepeatableReports = (byte)14;
            // The conditional always evaluates to 1, so notifications for repeatable reports start
            // out disabled.
            entity.DisableNotificationReceiveForRepeatableReports = (byte)(true ? 1 : 0);
            // This also evaluates to 1, so the new entity starts flagged as having a validation
            // error.
            entity.HasValidationError = (true ? 1 : 0);
            entity.RootNodeID = (short)10;

            entity.EmployeeNotificationSeenStatus = 15;
            entity.EmployeeNotificationUnseenCount = 16;
            entity.EmployeeNotificationDailyCount = 17;
            entity.EmployeeNotificationWeeklyCount = 18;
            entity.EmployeeNotificationMonthlyCount = 19;
            entity.EmployeeMessageNoticeTypes = 20;
            entity.IsVisibleInMessageModule = true;
            entity.EmployeePart_Type = 14;
            entity.EmployeeWorkPart_Type = (short)20;

            entity.AttachedToPersonParagraphDefinition = true;
            entity.OverTimeMonthlyMinimunMinutes = 525;
            entity.MinDaNightPayRate = (short)53;
            entity.MaxDaNightPayRate = (short)27;
            entity.PrjRate = (short)28;
            entity.DaNightReferToProjectWorkCalendar = true;
            entity.AttachedToUpperLevelCompanyId = 54;
            entity.OverTimeMonthlyMinimunWorkdays = 0;
            entity.ObligatoryInsuranceListCode = (short)27;
            entity.InsuranceMonthlyWorkPeriod = 30;
            entity.InsuranceMonthlyNumberOfDaysWork = 30;
            // This second assignment replaces the 20 set earlier, so the returned entity carries
            // 27 for EmployeeMessageNoticeTypes.
            entity.EmployeeMessageNoticeTypes = 27;
            entity.ManagerGroupMemberID = (short?)21;
            // The entity goes back to the caller unsaved, and no data-context call is made on it
            // here.
            return entity;
        }
    }
}
