/*
 * Checks whether a shift can be deleted and renumbers shifts for this component. DeleteShift looks
 * the shift up, asks ShiftBusinessObject whether it can go, and turns a blocking status and its
 * underscore-separated message into a ShiftDependancy. If nothing blocks, it writes a change log
 * inside a transaction and then calls SetSummaryOvertimeFlag. ChangeShiftNumber requires the old
 * number to exist and the new one to pass ValidateDayOfWeek and be unused. It then hands the
 * renumbering to ShiftBusinessObject and calls EntityRepository.RejectChanges.
 */
using System;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using MD.PersianDateTime;
using System.Transactions; 
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data;
using KH = Dalnoro.Framework.BusinessBase.Dalnoro.Helpers;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Singletons;


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class ShiftComponent : BaseComponent
    {

        #region Change Number

        /// <summary>
        /// Returns CanDelete true when no blocking status is reported; otherwise returns CanDelete
        /// false with the dependency's numbers. Throws for an unknown shift number or an unparsable
        /// dependency message.
        /// </summary>
        public Dto.ShiftDependancy DeleteShift(short shiftNumber)
        {
            Dto.ShiftDependancy result = new Dto.ShiftDependancy();
            // This default result is returned when the checks find nothing blocking.
            result.CanDelete = true;


            // A null result means no shift has this number.
            global::Dalnoro.Data.Shift deleteFrom = GetShiftByNoGuarded(shiftNumber, StringListHolder.Items); 

            if (deleteFrom == null)
                throw new DalnoroCustomException<Int32>(OperationResultStatus.Failed, ExceptionHelper.Get(ExceptionMessages.InvalidValue_X, shiftNumber));


            LogShiftBusinessObject logBusinessObject = new LogShiftBusinessObject(Schema, Logged); 
            ShiftBusinessObject  shiftBusinessObject = new ShiftBusinessObject(Schema);
 

            // A null result, or a status not above None, lets the method go on to the logging
            // path.
            ShiftCanDeleteResult canDelete = shiftBusinessObject.CheckForDeleteShift(shiftNumber);
            if (canDelete != null)
            {
                // Only statuses whose integer value exceeds None count as blocking, and each of
                // them needs a message to parse, so an empty message throws.
                if ((int)canDelete.Status > (int)OperationResultStatus.None)
                {
                    if (string.IsNullOrEmpty(canDelete.Message))
                        throw new DalnoroCustomException<Int32>(OperationResultStatus.Failed, ExceptionHelper.Get(ExceptionMessages.InvalidValue_X, shiftNumber));
                    
                    // Failed and HasDependency need exactly four parts and ignore the first one.
                    // For example, "X_3_7_2" under Failed gives PricingShiftNumber 3,
                    // PricingNumber 7 and PeriodNumber 2.
                    var splitedMessage = canDelete.Message.Split(new char[] { '_' });
                    switch (canDelete.Status)
                    {
                        case OperationResultStatus.None:
                            Dto.ShiftDependancy sd = new Dto.ShiftDependancy();
                            sd.CanDelete = false;
                            sd.ShiftNumber = Convert.ToInt32(canDelete.Message);
                            result= sd;
                            break;
                        case OperationResultStatus.Failed:
                            if (Convert.ToInt32(splitedMessage.Length) != 4)
                                throw new DalnoroCustomException<Int32>(OperationResultStatus.Failed, ExceptionHelper.Get(ExceptionMessages.InvalidValue_X, shiftNumber));
                            Dto.ShiftDependancy sd1 = new Dto.ShiftDependancy();
                            sd1.CanDelete = false;
                            sd1.PricingShiftNumber = Convert.ToInt32(splitedMessage[1]);
                            sd1.PricingNumber = Convert.ToInt32(splitedMessage[2]);
                            sd1.PeriodNumber = Convert.ToInt32(splitedMessage[3]);
                            result = sd1; 
                            break;
                        // Same four-part layout as Failed, but the numbers fill the override
                        // shift, time and period fields.
                        case OperationResultStatus.HasDependency:
                            if (Convert.ToInt32(splitedMessage.Length) != 4)
                                throw new DalnoroCustomException<Int32>(OperationResultStatus.Failed, ExceptionHelper.Get(ExceptionMessages.InvalidValue_X, shiftNumber));
                            Dto.ShiftDependancy sd2 = new Dto.ShiftDependancy();
                            sd2.CanDelete = false;
                            sd2.OverrideShiftNumber = Convert.ToInt32(splitedMessage[1]);
                            sd2.OverrideTimeNumber = Convert.ToInt32(splitedMessage[2]);
                            sd2.OverridePeriodNumber = Convert.ToInt32(splitedMessage[3]);  
                            result = sd2; 
                            break;
                        // Here the whole message must be one integer, or Convert.ToInt32 throws a
                        // FormatException.
                        case OperationResultStatus.UsedInSubSystem:
                            Dto.ShiftDependancy sd3 = new Dto.ShiftDependancy();
                            sd3.CanDelete = false;
                            sd3.DependencyNumber = Convert.ToInt32(canDelete.Message) ;
                            result = sd3; 
                            break;
                        case OperationResultStatus.OtherDependency:
                            Dto.ShiftDependancy sd4 = new Dto.ShiftDependancy();
                            sd4.CanDelete = false;
                            sd4.DependencyNumber = Convert.ToInt32(canDelete.Message);
                            result = sd4;
                            break;
                        // Any other blocking status is reported as an invalid shift number.
                        default:
                            throw new DalnoroCustomException<Int32>(OperationResultStatus.Failed, ExceptionHelper.Get(ExceptionMessages.InvalidValue_X, shiftNumber));
                    };
                    // A blocked deletion returns here, before any log entry is written.
                    return result;
                }
            }

            // Building and writing the log entry share one transaction. If anything throws before
            // Complete, disposing the scope rolls the transaction back.
            using (TransactionScope trs = new TransactionScope(TransactionOption))
            {
                StringBuilder actionText = new StringBuilder(); 

                // The log text joins the log object's description of the deletion with the shift
                // object's changes for this shift number.
                actionText.Append(logBusinessObject.GetChanges(deleteFrom, action: ChangeTypesForLog.Delete)); 
                actionText.Append(shiftBusinessObject.GetChanges(deleteFrom.ShiftNo)); 
                string  objectsText = actionText.ToString(); 

                int   logID= Database.Logger.LogFormAction(objectsText);
                trs.Complete();
            }

            // This runs after the transaction has been committed. On failure, pending repository
            // changes are rejected and the error is rethrown with the original message.
            try 
            {
                SetSummaryOvertimeFlag(shiftNumber);
            }
            catch (Exception ex)
            {
                EntityRepository.RejectChanges();
                throw new DalnoroCustomException<Int32>(OperationResultStatus.Failed, string.Format(KH.StringResources.ChangeInNumber_X_by_Y_fails_Because_Z, "Shift", ex.Message, shiftNumber));
            }
            // Reached only on the non-blocked path, so CanDelete is still true.
            return result; 
        }

        /// <summary>
        /// Moves a shift from oldShiftNumber to newShiftNumber and passes deactiveShift through
        /// unchanged. Throws if the old number is missing, the new number is taken, or the
        /// renumbering step fails.
        /// </summary>
        public void ChangeShiftNumber(Int16 oldShiftNumber, Int16 newShiftNumber, bool deactiveShift)
        {
            if (GetShiftByNoGuarded(oldShiftNumber, StringListHolder.Items) == null)
                throw new DalnoroCustomException<Int32>(OperationResultStatus.Failed, ExceptionHelper.Get(ExceptionMessages.InvalidValue_X, oldShiftNumber));
            // The new number is run through ValidateDayOfWeek before the code checks that it is
            // free.
            ValidateDayOfWeek(newShiftNumber);
            // A shift that already has the new number makes the change fail.
            if (GetShiftByNoGuarded(newShiftNumber, StringListHolder.Items) != null)
                throw new DalnoroCustomException<Int32>(OperationResultStatus.Failed, ExceptionHelper.Get(ExceptionMessages.InvalidValue_X, newShiftNumber));

            new ShiftBusinessObject(Schema).ChangeShiftNumber(oldShiftNumber, newShiftNumber, deactiveShift);

            try
            { 
                // Pending changes in the entity repository are discarded after the business object
                // finishes. An error here is wrapped with the old shift number.
                EntityRepository.RejectChanges(); 
            }
            catch (Exception ex)
            {
                throw new DalnoroCustomException<Int32>(OperationResultStatus.Failed, string.Format(KH.StringResources.ChangeInNumber_X_by_Y_fails_Because_Z, "Shift", ex.Message, oldShiftNumber));
            }
        }

        #endregion 
    }
}
