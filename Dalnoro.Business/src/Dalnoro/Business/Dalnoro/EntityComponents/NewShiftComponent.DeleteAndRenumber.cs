/*
 * Deletes a shift or changes its number. DeleteShift loads the shift and asks the repository
 * whether anything still depends on it. If something does, it returns the dependency counts
 * instead of deleting. Otherwise it writes a delete log entry and removes the shift in one
 * transaction, then calls RegisterStatusMask. ChangeShiftNumber checks that the old shift exists
 * and that the new number passes ValidateStatusCode and is unused, then hands the renumbering to
 * the repository.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using Business.Shared.Components;
    using Data.Repositories;
    using MD.PersianDateTime;
    using ServiceShared.Dto.Dalnoro;
    using SharedConcepts;
    using SharedConcepts.DalnoroDefinitions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Transactions;

    public partial class NewShiftComponent : NewBaseComponent
    {
        /// <summary>
        /// حذف شیفت
        /// </summary>
        public NewShiftDependancy DeleteShift(short shiftNumber)
        {
            // This object is returned only when the shift is actually deleted; Shifts = true
            // reports that deletion, and the other counters keep their defaults.
            var result = new NewShiftDependancy();
            result.Shifts = true;

            var shiftNumbers = new List<short>();
            shiftNumbers.Add(shiftNumber);
            // GetShifts takes a list, so the single number is wrapped in one, and only the first
            // match is used.
            var shift = GetShifts(shiftNumbers, true, true,
                true).FirstOrDefault();

            if (shift == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidStateForOperation,
                    DalnoroResources.Language_Shift + ": " + shiftNumber);
            }

            // CheckCanDeleteShift returns a code in Value and data in Details; a null result or a
            // Value of zero or less means nothing blocks deletion.
            var canDelete = shiftRepository.CheckCanDeleteShift(shiftNumber);
            if (canDelete != null && canDelete.Value > 0)
            {
                // A positive code with empty Details cannot be turned into counts, so the request
                // is rejected.
                if (string.IsNullOrEmpty(canDelete.Details))
                {
                    throw new InputParameterValidationException(OperationResultStatus.InvalidStateForOperation,
                        DalnoroResources.Language_Shift + ": " + shiftNumber);
                }

                switch (canDelete.Value)
                {
                    // For code 1, Details holds one integer, the number of working attendance
                    // requests; the result has Shifts = false and nothing is deleted.
                    case 1:
                        var requestDependancy = new NewShiftDependancy();
                        requestDependancy.Shifts = false;
                        requestDependancy.Working_Attendance_Requests = Convert.ToInt32(canDelete.Details);
                        return requestDependancy;
                    case 2:
                        // For code 2, Details must hold exactly three comma-separated integers,
                        // e.g. "4,0,2" gives Group_AttendanceViolations 4, HolidayViolations 0,
                        // WorkingViolations 2; a non-numeric part makes Convert.ToInt32 throw.
                        var groupParts = canDelete.Details.Split(',');
                        if (groupParts.Count() != 3)
                        {
                            throw new InputParameterValidationException(OperationResultStatus.InvalidStateForOperation,
                                DalnoroResources.Language_Shift + ": " + shiftNumber);
                        }

                        var groupDependancy = new NewShiftDependancy();
                        groupDependancy.Shifts = false;
                        groupDependancy.Group_AttendanceViolations = Convert.ToInt32(groupParts[0]);
                        groupDependancy.HolidayViolations = Convert.ToInt32(groupParts[1]);
                        groupDependancy.WorkingViolations = Convert.ToInt32(groupParts[2]);
                        return groupDependancy;
                    case 3:
                        // For code 3, Details uses the same three-part layout, filling the
                        // personnel-level violation counters in the same order.
                        var personnelParts = canDelete.Details.Split(',');
                        if (personnelParts.Count() != 3)
                        {
                            throw new InputParameterValidationException(OperationResultStatus.InvalidStateForOperation,
                                DalnoroResources.Language_Shift + ": " + shiftNumber);
                        }

                        var personnelDependancy = new NewShiftDependancy();
                        personnelDependancy.Shifts = false;
                        personnelDependancy.Personnel_AttendanceViolations = Convert.ToInt32(personnelParts[0]);
                        personnelDependancy.Personnel_HolidayViolations = Convert.ToInt32(personnelParts[1]);
                        personnelDependancy.Personnel_WorkingViolations = Convert.ToInt32(personnelParts[2]);
                        return personnelDependancy;
                    // Codes 4 and 5 both read a single integer from Details into
                    // Attendance_Lunch_Request.
                    case 4:
                        var lunchDependancy = new NewShiftDependancy();
                        lunchDependancy.Shifts = false;
                        lunchDependancy.Attendance_Lunch_Request = Convert.ToInt32(canDelete.Details);
                        return lunchDependancy;
                    case 5:
                        var lunchRequestDependancy = new NewShiftDependancy();
                        lunchRequestDependancy.Shifts = false;
                        lunchRequestDependancy.Attendance_Lunch_Request = Convert.ToInt32(canDelete.Details);
                        return lunchRequestDependancy;
                    // Any other positive code is rejected.
                    default:
                        throw new InputParameterValidationException(OperationResultStatus.InvalidStateForOperation,
                            DalnoroResources.Language_Shift + ": " + shiftNumber);
                }
            }


            ILogShiftRepository logShiftRepository = DalnoroRepoFactory.GetLogShiftRepository();

            // The log entry and the delete share one TransactionScope, so if either throws before
            // Complete, neither is kept.
            using (var scope = new TransactionScope())
            {
                // آپدیت کردن دیتابیس لاگ
                logShiftRepository.AddLogForCUD(shift.ToEntity(), CurrentComponentUser, ChangeTypesForLog.Delete);

                // حذف شیفت
                shiftRepository.Delete(shift.ToEntity());

                scope.Complete();
            }
            // RegisterStatusMask runs after the transaction has committed, so a failure here
            // leaves the shift deleted; the exception is tracked and rethrown as a validation
            // error built from the WorkFlowFileDeleteFailed template.
            try
            {
                RegisterStatusMask(shiftNumber);
            }
            catch (Exception ex)
            {
                Logger.TrackException(Logger.SystemSource);
                throw new InputParameterValidationException(OperationResultStatus.InvalidStateForOperation,
                    string.Format(DalnoroResources.LanguageResource.WorkFlowFileDeleteFailed, "NewShift", ex.Message,
                        shiftNumber));
            }

            return result;
        }
        /// <summary>
        /// بروز رسانی شماره شیفت
        /// </summary>
        public void ChangeShiftNumber(short oldShiftNumber, short newShiftNumber, bool deactiveShift)
        {
            var oldShiftNumbers = new List<short>();
            oldShiftNumbers.Add(oldShiftNumber);
            var oldShift = GetShifts(oldShiftNumbers, false, false,
                false).FirstOrDefault();

            if (oldShift == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidStateForOperation,
                    DalnoroResources.Language_Shift + ": " + oldShiftNumber);
            }

            // The new number is validated before the lookup, so an invalid number never reaches
            // the repository.
            ValidateStatusCode(newShiftNumber);

            var newShiftNumbers = new List<short>();
            newShiftNumbers.Add(newShiftNumber);
            var newShift = GetShifts(newShiftNumbers, false, false,
                false).FirstOrDefault();

            // The new number must be free; an existing shift with that number causes rejection, so
            // two shifts never end up sharing it through this call.
            if (newShift != null)
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidStateForOperation,
                    DalnoroResources.Language_Shift + ": " + newShiftNumber);
            }

            // The renumbering and the optional deactivation happen in one repository call; unlike
            // deletion, no log entry or TransactionScope is used here.
            shiftRepository.ChangeShiftNumber(oldShiftNumber, newShiftNumber, deactiveShift);

            // Any exception raised while tracking is rethrown as a validation error that carries
            // the old shift number.
            try
            {
                Logger.TrackException(Logger.SystemSource);
            }
            catch (Exception ex)
            {
                throw new InputParameterValidationException(OperationResultStatus.InvalidStateForOperation,
                    string.Format(DalnoroResources.LanguageResource.WorkFlowFileDeleteFailed, "NewShift", ex.Message,
                        oldShiftNumber));
            }
        }
    }
}
