/*
 * Manages device records by searching, adding, updating and deleting them, and exposes two calls
 * that pull attendance and readout data through the hardware service. Each write follows the same
 * order. It resolves the device's product and validates the device against it, then saves the row
 * and its change-log entry in one transaction. After the commit it refreshes the device-user
 * cache, and only then, where the baud rate requires it, pushes the communication speed to the
 * hardware service. Because these last steps run after the commit, a failure in them reports an
 * error but leaves the saved row in place.
 */
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.DeviceConcepts;
using Singletons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.ServiceProxy.HardwareServiceReference;
using ServiceShared.ServiceLayerShared;
using Dalnoro.ExternalResouces.HardwareService;
using Dalnoro.ExternalResouces.SelfService;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DeviceComponent : BaseComponent
    {
        #region Constructors
        /// <summary>
        /// Used after a device is saved, to set its communication speed, and by the two
        /// communication methods to download data.
        /// </summary>
        private readonly HardwareServiceClient hardwareService;
        private readonly ISelfApiService selfApiService;
        /// <summary>
        /// Writes the change-log entry inside the same transaction as each add, update or delete,
        /// so the log and the device row commit or roll back together.
        /// </summary>
        private readonly LogChangeDataBusinessObject logChangeDataBusinessObject;
        private readonly DeviceBusinessObject deviceBusinessObject;

        /// <summary>
        /// Readonly, so it keeps the value given at construction; IsSelfServiceEnabled only reads
        /// it back.
        /// </summary>
        private readonly bool webServiceEnabled;
        #endregion

        #region Properties
        private bool IsSelfServiceEnabled
        {
            get { return webServiceEnabled == true; }
        }
        #endregion

        #region Attributes
        private bool isCommunicating;
        #endregion

        #region Sql-Strings
        /// <summary>
        /// Composite format with seven placeholders that must be supplied in column order: {0}
        /// Emp_No, {1} DeviceNumber, {2} Password, {3} WithoutFP, {4} Unauthorized, {5}
        /// FingerPrint, {6} Face.
        /// </summary>
        private const string InsertCardSql = "INSERT INTO DeviceSpecialCards\t\n" +
            " (\t\t\t\t\t\n" +
            " Emp_No,\t\t\t\t\n" +
            " DeviceNumber,\t\t\n" +
            " Password,\t\t\t\n" +
            " WithoutFP,           \n" +
            " Unauthorized,\t\t\t\n" +
            " FingerPrint,\t\t\t\n" +
            " Face\t\t\t\t\t\n" +
            ")                     \n" +
            "VALUES                \n" +
            "(                     \n" +
            "\t  {0} \t\t\t\t\n" +
            "\t, {1} \t\t\t\t\n" +
            "\t, {2}\t\t\t\t\n" +
            "\t, {3} \t\t\t\t\n" +
            "\t, {4} \t\t\t\t\n" +
            "\t, {5} \t\t\t\t\n" +
            "\t, {6} \t\t\t\t\n" +
            ")                     ";
        /// <summary>
        /// Placeholder order differs from the insert: {0} to {4} are Password, WithoutFP,
        /// Unauthorized, FingerPrint and Face, while the key values come last as {5} DeviceNumber
        /// and {6} Emp_No.
        /// </summary>
        private const string UpdateCardSql = "UPDATE DeviceSpecialCards\t\t\n" +
            " SET \t\t\t\t\t\n" +
            " Password = {0},\t\t\n" +
            " WithoutFP = {1},     \n" +
            " Unauthorized = {2},\t\n" +
            " FingerPrint = {3},\t\n" +
            " Face\t= {4}\t\t\t\n" +
            "WHERE DeviceNumber = {5} AND Emp_No = {6}        ";
        /// <summary>
        /// The key order is {0} DeviceNumber, then {1} Emp_No, which is the reverse of the insert
        /// statement's column order.
        /// </summary>
        private const string DeleteCardSql = "DELETE FROM DeviceSpecialCards\t\n" +
            "WHERE DeviceNumber = {0} AND Emp_No = {1}";
        #endregion
        #region Methods - Public Read Methods

        #region PublicSearchForCurrentUserDevice - PublicSearchForCurrentUserDeviceCount
        /// <summary>
        /// Materialises the whole filtered query built by BuildDeviceQuery into a list; unlike the
        /// count methods, it does not null-check the predicate first.
        /// </summary>
        public List<Device> PublicSearchForCurrentUserDevice(ServicePredicateBuilder<Device> predicate)
        {
            return this.BuildDeviceQuery(predicate).ToList();
        }
        /// <summary>
        /// Counts against the same query as PublicSearchForCurrentUserDevice, so a page of results
        /// and its total agree for the same predicate.
        /// </summary>
        public int PublicSearchForCurrentUserDeviceCount(ServicePredicateBuilder<Device> predicate)
        {
            predicate.CheckForNullArgument();
            return this.BuildDeviceQuery(predicate).Count();
        }
        /// <summary>
        /// Counts through ExecuteDeviceQuery instead of BuildDeviceQuery, so its total can differ
        /// from PublicSearchForCurrentUserDeviceCount for the same predicate.
        /// </summary>
        public int PublicSearchForDeviceCount(ServicePredicateBuilder<Device> predicate)
        {
            predicate.CheckForNullArgument();

            return this.ExecuteDeviceQuery(predicate).Count();
        }
        #endregion
        #endregion

        #region Methods - Public Write Methods
        public Device AddDevice(Device entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ArgumentIsNull);
            }

            // Both helper components are disposed in the nested finally blocks, so they are
            // released on every exit path, including validation exceptions.
            ProductComponent productComponent = this.GetProductComponent();
            try
            {

                AccountComponent accountComponent = GetAccountComponent();
                try
                {
                    // An unknown product number stops the add before any defaults, validation or
                    // database work take place.
                    Product product = productComponent.FindProductByNumber(entity.GetCurrentProductNumber());
                    if (product == null)
                    {
                        throw new InputParameterValidationException(OperationResultStatus.DeviceInvalidProductNumber, Properties.Resources.FV_Device + entity.GetCurrentProductNumber());
                    }

                    // Defaults are applied before validation, so the validation sees the filled-in
                    // values and not gaps left by the caller.
                    this.ApplyProductDefaults(entity, product);
                    this.ValidateDeviceForProduct(entity, product);
                    this.EnsureDeviceNumberUnique(entity);
                    // Stamps the entity with the logged-in user just before the insert, after
                    // every check has passed.
                    entity.IncrementEntityForAdd(accountComponent.GetUserCache().GetLoggedInUser());
                    Device current;
                    using (TransactionScope transaction = this.BeginTransaction())
                    {
                        current = deviceBusinessObject.Add(entity);
                        logChangeDataBusinessObject.InsertNewLog(current, ChangeTypesForLog.Insert);
                        transaction.Complete();
                    }
                    try
                    {
                        // Runs after the commit, so if it throws, the new device stays saved; the
                        // whole cache is then cleared, so stale user data cannot survive, and a
                        // CacheNotWork error is raised.
                        this.RemoveDeviceUsers(entity);
                    }
                    catch (Exception ex)
                    {
                        Cache.CacheProvider.Instance.Clear();
                        throw new InputParameterValidationException(OperationResultStatus.CacheNotWork,
                            string.Format(Properties.Resources.FV_CacheNotWork, "Device", ex.Message, entity.GetCurrentDeviceNumber()));
                    }

                    // Both sides are cast to int, so this compares the enum values by their
                    // underlying number; only a device whose rate equals Terminal gets its speed
                    // pushed at creation.
                    if ((int)current.Device_TerminalBoundRate == (int)DeviceTerminalBoundRates.Terminal)
                    {
                        hardwareService.HardwareServiceSetDeviceCommunicationSpeed(current.GetCurrentDeviceNumber(), current.Device_TerminalBoundRate);
                    }

                    return current;
                }
                finally
                {
                    if (accountComponent != null)
                    {
                        accountComponent.Dispose();
                    }
                }
            }
            finally
            {
                if (productComponent != null)
                {
                    productComponent.Dispose();
                }
            }

        }
        public Device UpdateDevice(Device entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.ArgumentIsNull);
            }

            ProductComponent productComponent = this.GetProductComponent();
            try
            {
                Product product = productComponent.FindProductByNumber(entity.GetCurrentProductNumber());
                if (product == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.DeviceInvalidProductNumber, Properties.Resources.FV_Device + entity.GetCurrentProductNumber());
                }

                // The default password is applied before the stored device is merged, so the value
                // copied onto deviceFromDB already includes it.
                this.ApplyDefaultDevicePassword(entity);
                // The update works on the stored record and not on the caller's object, so only
                // the fields that CopyDeviceFieldsForProduct copies can change.
                Device deviceFromDB = this.FindDeviceByNumberFiltered(entity.GetCurrentDeviceNumber(), StringListHolder.Items);
                if (deviceFromDB == null)
                {
                    throw new InputParameterValidationException(OperationResultStatus.Null_DeviceNumber, Properties.Resources.FV_Device + entity.GetCurrentDeviceNumber());
                }
                // Must be read before CopyDeviceFieldsForProduct overwrites deviceFromDB;
                // afterwards both rates would be equal and the speed would never be resent.
                var changedBoundRate = deviceFromDB.Device_TerminalBoundRate != entity.Device_TerminalBoundRate;
                this.CopyDeviceFieldsForProduct(deviceFromDB, entity, product);
                // Validates the merged stored entity, which is the object actually written.
                this.ValidateDeviceForProduct(deviceFromDB, product);
                Device addedEntity;
                using (TransactionScope transaction = this.BeginTransaction())
                {
                    addedEntity = deviceBusinessObject.Update(deviceFromDB);
                    logChangeDataBusinessObject.InsertNewLog(addedEntity, ChangeTypesForLog.Update);
                    transaction.Complete();
                }

                try
                {
                    // Resets rather than removes the cached users, because the device still exists
                    // after an update.
                    this.ResetDeviceUsers(deviceFromDB);
                }
                catch (Exception ex)
                {
                    Cache.CacheProvider.Instance.Clear();
                    throw new InputParameterValidationException(OperationResultStatus.CacheNotWork,
                        string.Format(Properties.Resources.FV_CacheNotWork, "Device", ex.Message, entity.GetCurrentDeviceNumber()));
                }

                // Calls the hardware service only when the rate actually changed, for example when
                // the stored rate differs from the submitted one; an unchanged rate makes no call.
                if (changedBoundRate)
                {
                    hardwareService.HardwareServiceSetDeviceCommunicationSpeed(addedEntity.GetCurrentDeviceNumber(), addedEntity.Device_TerminalBoundRate);
                }

                return addedEntity;

            }
            finally
            {
                if (productComponent != null)
                {
                    productComponent.Dispose();
                }
            }

        }
        public void DeleteDevice(int deviceNumber)
        {
            // The device is looked up first, so a missing number fails with Null_DeviceNumber
            // before any transaction starts.
            Device deviceFromDB = this.FindDeviceByNumberFiltered(deviceNumber, StringListHolder.Items);
            if (deviceFromDB == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Null_DeviceNumber, Properties.Resources.FV_Device + deviceNumber);
            }

            Device entity = deviceFromDB;
            using (TransactionScope transaction = this.BeginTransaction())
            {
                // The delete is logged before the row is removed, while the device still exists,
                // and both steps share one transaction.
                logChangeDataBusinessObject.InsertNewLog(entity, ChangeTypesForLog.Delete);
                deviceBusinessObject.Delete(entity);
                transaction.Complete();
            }
            try
            {
                // Clears the deleted device's cached users after the commit; a failure here clears
                // the whole cache and reports CacheNotWork, but the row is already gone.
                this.RemoveDeviceUsers(entity);
            }
            catch (Exception ex)
            {
                Cache.CacheProvider.Instance.Clear();
                throw new InputParameterValidationException(OperationResultStatus.CacheNotWork,
                    string.Format(Properties.Resources.FV_CacheNotWork, "Device", ex.Message, entity.GetCurrentDeviceNumber()));
            }

        }
        #endregion
        #region Methods - Communication

        public ClockAttentanceRecordsCount CommunicationDownloadAndSaveAttendanceByWebService()
        {
            // A null result from the hardware service is turned into an Unknown status error
            // rather than an empty count.
            DtoDeviceAttendanceSaveResult result = hardwareService.HardwareServiceDownloadAllAttendanceFromDevice();
            if (result != null)
            {
                ClockAttentanceRecordsCount clockAttentanceRecordsCount = new ClockAttentanceRecordsCount();
                // Maps the service's counts field by field, and IsNewServer is always set to false
                // on this path.
                clockAttentanceRecordsCount.IsNewServer = false;
                clockAttentanceRecordsCount.InsertedRecordsCount = result.InsertedRecordsCount;
                clockAttentanceRecordsCount.UpdatedRecordsCount = result.UpdatedRecordsCount;
                clockAttentanceRecordsCount.FailureRecordsCount = result.FailureRecordsCount;
                clockAttentanceRecordsCount.MessageReceived = result.MessageReceived;
                clockAttentanceRecordsCount.DuplicateRecordsCount = result.DuplicateRecordsCount;
                clockAttentanceRecordsCount.TotalRecordsCount = result.TotalRecordsCount;
                return clockAttentanceRecordsCount;
            }
            else
            {
                throw new InputParameterValidationException(OperationResultStatus.Unknown);
            }
        }
        public ClocknReadoutDataResult CommunicationReadoutWebService(DateTime startDate, DateTime endDate)
        {
            // The date range is passed straight to the hardware service; this method does not
            // check that startDate comes before endDate.
            DtoDeviceReadoutSaveResult newDevice = hardwareService.HardwareServiceDownloadAllReadoutFromDevice(startDate, endDate);
            if (newDevice==null)
            {
                throw new InputParameterValidationException(OperationResultStatus.Unknown);
            }

            var result = new ClocknReadoutDataResult();
            result.IsNewServer = false;
            result.InsertedRecordsCount = newDevice.InsertedRecordsCount;
            result.UpdatedRecordsCount = newDevice.UpdatedRecordsCount;
            // Files is allocated only when the service returned at least one file; otherwise this
            // method leaves it unset.
            if (!newDevice.Files.IsCollectionNullOrEmpty())
            {
                result.Files = new List<ReadoutDataFile>();

                // Copies each file's name, data, hash, extension and size into a new
                // ReadoutDataFile, keeping the order the service returned.
                foreach (var dtoDataFile in newDevice.Files)
                {
                    ReadoutDataFile dataFile = new ReadoutDataFile();
                    dataFile.FileName = dtoDataFile.FileName;
                    dataFile.FileData = dtoDataFile.FileData;
                    dataFile.FileHashCode = dtoDataFile.FileHashCode;
                    dataFile.FileExtension = dtoDataFile.FileExtension;
                    dataFile.FileSize = dtoDataFile.FileSize;
                    result.Files.Add(dataFile);
                }
            }

            return result;
        }

        #endregion
    }
}
