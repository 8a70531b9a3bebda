/*
 * Adds queries for device deactivation periods and special cards, plus one device update path, to
 * the device component. Every query goes through the database set's SearchForCurrentUser, given
 * either a predicate builder or a plain expression. The public search and count methods only
 * materialise or count those queries. The update path loads the stored device, merges the incoming
 * fields into it, then saves and logs it in one transaction. After that it reloads the device with
 * Product and Gate and resets its users.
 */
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using global::Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using global::Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
    using System.Transactions;
    using global::Dalnoro.Common;
    using global::Dalnoro.Common.Predicate;
    using LinqKit;
    using global::Dalnoro.Data;
    using global::Dalnoro.Data.CustomValidation;
    using global::Dalnoro.Business.Shared.Cache;
    public partial class DeviceComponent : BaseComponent          

    {
        #region Identity Areas

        #region DeActiveTime
        public List<DeviceDeactiveTime> SearchDeviceDeActiveTime(ServicePredicateBuilder<DeviceDeactiveTime> predicate)
        {
            return this.QueryDeviceDeactiveTimes(predicate).ToList();
        }

        /// <summary>
        /// Builds exactly the same query as SearchDeviceDeActiveTime, so its results also pass
        /// through SearchForCurrentUser.
        /// </summary>
        public List<DeviceDeactiveTime> SearchDeviceDeActiveTimeWithNoSecurity(ServicePredicateBuilder<DeviceDeactiveTime> predicate)
        {
            return this.QueryDeviceDeactiveTimes(predicate).ToList();
        }


        public int SearchDeviceDeActiveTimeCount(ServicePredicateBuilder<DeviceDeactiveTime> predicate)
        {
            // A null predicate is rejected here, before any query is built.
            Guard.ArgumentNotNull(predicate);
            return QueryDeviceDeactiveTimes(predicate).Count();
        }

        internal DeviceDeactiveTime FindDeviceDeactiveTimeById(int id)
        {
            // Returns null when no row visible through SearchForCurrentUser has this id.
            return this.QueryDeviceDeactiveTimes(row => row.Id == id).FirstOrDefault();
        }

        internal IQueryable<DeviceDeactiveTime> QueryDeviceDeactiveTimes(ServicePredicateBuilder<DeviceDeactiveTime> predicate)
        {
            return this.Database.DeviceDeactiveTimes.SearchForCurrentUser(predicate);
        }

        internal IQueryable<DeviceDeactiveTime> QueryDeviceDeactiveTimes(Expression<Func<DeviceDeactiveTime, bool>> exp)
        {
            return this.Database.DeviceDeactiveTimes.SearchForCurrentUser(exp);
        }

        /// <summary>
        /// Throws at once on a null entity. Otherwise it gathers every error status before throwing
        /// one exception that carries all of them, and returns quietly when none were found.
        /// </summary>
        static void ValidateDeviceDeactiveTime(DeviceDeactiveTime entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ArgumentCannotBeNullException_ValidateDeviceDeactiveTimeForCreate);
            }

            var errorStatus = new List<OperationResultStatus>();
            // Only a strictly later deactivation date fails: a DeactiveDate on the 10th with an
            // ActiveDate on the 5th adds this status, while equal dates pass.
            if (entity.DeactiveDate > entity.ActiveDate)
            {
                errorStatus.Add(OperationResultStatus.StartDateIsBiggerThanEndDateException_ValidateDeviceDeactiveTimeForCreate);
            }

            var errorMessage = new StringBuilder();
            foreach (var validationResult in entity.CheckValidity())
            {
                errorStatus.Add(validationResult.SessionErrorID);
                // Each validity result adds its own status and one indented "control: message"
                // line ending in CRLF.
                errorMessage.Append(string.Format("  {0}: {1}\r\n", validationResult.ControlName, validationResult.UIErrorMessage));
            }

            if (errorStatus.IsCollectionNullOrEmpty())
            {
                return;
            }

            // The device message for the entity id goes last, after all the per-control lines.
            errorMessage.Append(EntityMassageHelper.GetMassage(EntityMassageHelper.Device, entity.Id));
            throw new InputParameterValidationException(errorStatus.ToArray(), errorMessage.ToString());
        }


        static void ApplyDeviceDeactiveTimeChanges(DeviceDeactiveTime entityInDb, DeviceDeactiveTime entity)
        {
            // Stamps the incoming entity's original date fields before values are copied against
            // the stored row.
            entity.WriteStandardDateTimeToOriginalFieldsWithException();
            entity.OverWriteValuesWithExceptionList(entityInDb);
        }
        #endregion

        public List<DeviceSpecialCard> PublicSearchForCurrentUserDeviceSpecialCard(ServicePredicateBuilder<DeviceSpecialCard> predicate)
        {
            return QueryDeviceSpecialCardsForCurrentUser(predicate).ToList();
        }

        public int PublicSearchForCurrentUserDeviceSpecialCardCount(ServicePredicateBuilder<DeviceSpecialCard> predicate)
        {
            Guard.ArgumentNotNull(predicate);
            return QueryDeviceSpecialCardsForCurrentUser(predicate).Count();
        }

        /// <summary>
        /// Narrows the caller's criteria to card rows whose device number and employee number
        /// appear in the cached device and employee id lists. Both lists are built with match-all
        /// filters.
        /// </summary>
        internal IQueryable<DeviceSpecialCard> QueryDeviceSpecialCardsForCurrentUser(ServicePredicateBuilder<DeviceSpecialCard> predicate)
        {
            using (var ec = new EmployeeComponent(this.Database, this.SharedParameter))
            {
                var employeeIds = ec.GetEmployeeCaches(row => true).Select(t => t.Id).ToList();
                var deviceIds = SelectFilteredDeviceCaches(row => true).Select(t => t.Id);

                // Assigns the combined criteria back to the caller's predicate object, so a second
                // call with the same object appends both In conditions again.
                predicate.Criteria = predicate.Criteria.
                And(row => row.DeviceNumber, OperatorEnum.In, deviceIds).
                And(row => row.Emp_No, OperatorEnum.In, employeeIds);
                return this.Database.DeviceSpecialCards.SearchForCurrentUser(predicate);
            }
        }

        #region SpecialCard

        internal IQueryable<DeviceSpecialCard> QueryDeviceSpecialCards(ServicePredicateBuilder<DeviceSpecialCard> predicate)
        {
            return this.Database.DeviceSpecialCards.SearchForCurrentUser(predicate);
        }

        internal IQueryable<DeviceSpecialCard> QueryDeviceSpecialCards(Expression<Func<DeviceSpecialCard, bool>> exp)
        {
            return this.Database.DeviceSpecialCards.SearchForCurrentUser(exp);
        }
        #endregion
        #endregion

        #region Methods

        public Device UpdateFunctionKey(Device entity)
        {
            // Delegates entirely to UpdateDeviceInternal.
            return UpdateDeviceInternal(entity);
        }

        internal Device UpdateDeviceInternal(Device entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ArgumentCannotBeNullException_Update);
            }

            // Loads the stored device by the incoming id without extra navigation properties. The
            // merge and save both work on this loaded row.
            var entityInDb = FindDeviceByNumberFiltered(entity.Id, null);

            if (entityInDb == null)
            {
                throw new BusinessException(OperationResultStatus.EntityNotFoundException_Update, EntityMassageHelper.GetMassage(EntityMassageHelper.Device, entity.Id));
            }

            // Copies the incoming values onto the loaded row. What gets saved is entityInDb, not
            // the caller's object.
            MergeDeviceFields(entityInDb, entity);


            Device updateDevice;

            // The update and its change-log entry commit together, and only when Complete is
            // reached.
            using (var ts = new TransactionScope(this.TransactionOption))
            {
                updateDevice = this.deviceBusinessObject.Update(entityInDb);
                logChangeDataBusinessObject.InsertNewLog(updateDevice, ChangeTypesForLog.Update);
                ts.Complete();
            }


            // Runs after the transaction has committed, so a failure here does not undo the saved
            // update. The device is reloaded with Product and Gate for ResetDeviceUsers.
            try
            {
                int id = entity.Id;
                List<string> Properties = new List<string>();
                Properties.Add("Product");
                Properties.Add("Gate");
                entityInDb = FindDeviceByNumberFiltered(id, Properties);
                ResetDeviceUsers(entityInDb);
            }
            catch (Exception ex)
            {
                // Clears the cache before rethrowing. The new exception's message is formatted
                // with "Device", the inner exception text and the id.
                CacheUtility.ClearDalnoroCache();
                throw new InputParameterValidationException(OperationResultStatus.DeviceMeasureInEditMode_Update, string.Format(EntityMassageHelper.ExceptionMassage, "Device", ex.CreateExceptionMessage(), entity.Id));
            }
            // Returns the object produced by Update, not the device reloaded for the user reset.
            return updateDevice;
        }

        #endregion
    }
}
