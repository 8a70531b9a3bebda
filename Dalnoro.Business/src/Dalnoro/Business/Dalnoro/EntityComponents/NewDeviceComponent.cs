/*
 * Manages devices for the current user and relays device communication through a hardware service
 * client. Add, update and delete first confirm access through a product or device lookup. Each
 * then writes a log row and the data change inside one TransactionScope, and afterwards pushes the
 * change to the device side. A failure in that device step is wrapped in an operation result
 * exception. The two communication methods call the hardware client, which is created once per
 * component and shared by all methods, and copy its DTO results into business result objects.
 */
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.DeviceConcepts;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.Dto.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.ServiceProxy.HardwareServiceReference;
using Dalnoro.ExternalResouces.HardwareService;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDeviceComponent : NewBaseComponent
    {
        /// <summary>
        /// One client per component instance, created in the constructor and used by add, update
        /// and both communication methods.
        /// </summary>
        readonly HardwareServiceClient hardwareServiceClient;
        public NewDeviceComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter) : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
            hardwareServiceClient = new HardwareServiceClient();
        }
        #region Public Methods
        /// <summary>
        /// Normalizes the incoming search parameters before the detailed fetch, so callers get the
        /// same filtering whatever they pass in.
        /// </summary>
        public List<NewDevice> SearchInCurrentUserDevice(DeviceSearchParams searchParam)
        {
            return FetchDevicesWithDetails(NormalizeSearchParams(searchParam));
        }
        /// <summary>
        /// Counts with the same normalized paging data used for searching, so a page count matches
        /// the search results.
        /// </summary>
        public int GetCurrentUserDeviceCount(PagingData<DeviceFilter, DeviceSortEnumeration> searchInfo)
        {
            return DalnoroRepositoryFactory.DeviceRepository.GetCount(NormalizePagingData(searchInfo));
        }

        public NewDevice AddDevice(NewDevice entity)
        {
            #region Check If CurrentUser Has The ProductNumber
            // A null entity is rejected before any lookup, because the product number is read from
            // it next.
            if (entity == null)
            {
                throw CreateOperationResultException(OperationResultStatus.EntityIsNullOrEmpty);
            }

            // The product search runs through the product component under the same shared call
            // parameters, so it only finds products visible to the current user.
            var newProductComponent = new NewProductComponent(SharedRepoFactory, SharedParameter);
            List<int> filterProductNumber = new List<int>();
            filterProductNumber.Add(entity.ProductNumber);
            //معلوم شود که این کاربر به پروداکت نامبر انتخابی دسترسی دارد یا خیر
            NewProduct destinationProduct = newProductComponent.SearchByIds(filterProductNumber).FirstOrDefault();
            // No match means the number does not exist or is outside the user's scope; the message
            // formats in the requested product number.
            if (destinationProduct == null)
            {
                throw CreateOperationResultException(OperationResultStatus.UserHasNotAccessToProduct, string.Format(OperationResultStatus.UserHasNotAccessToProduct.GetDisplayText(), entity.ProductNumber));
            }
            #endregion

            //ارزیابی مقادیر ورودی و تطابق آن با تنظیمات وابستگی
            ApplyProducerSettings(entity, destinationProduct);

            // Validation runs after producer settings have been applied, so it checks the values
            // that will actually be stored.
            ValidateNewDevice(entity, destinationProduct);

            // Runs before the transaction opens, so a duplicate device is refused without writing
            // anything.
            EnsureUniqueDevice(entity);

            //ثبت در پایگاه داده
            using (TransactionScope tsTransaction = new TransactionScope())
            {
                // The log row and the insert share the scope; if either throws, Complete is
                // skipped and disposing the scope undoes both.
                DalnoroRepositoryFactory.DeviceRepository.InsertNewLog(entity, ChangeTypesForLog.Insert, SharedParameter);
                DalnoroRepositoryFactory.DeviceRepository.InsertNoLog(entity);
                tsTransaction.Complete();
            }

            try
            {
                //کانفیگ کردن دستگاه
                AssignDeviceToCurrentUser(entity);
            }
            catch (Exception exc)
            {
                // Runs after the local scope has been disposed, so it affects only a transaction
                // the caller may have opened around this method, before the error is rethrown.
                Transaction.Current?.Rollback();
                throw CreateOperationResultException(OperationResultStatus.ErrorInConnectingToDevice, SharedComponentsMessages.FormatOperationFailedErrorMessage(SharedDefinitions.EntityResources.Device, "NewDevice", exc.GetExceptionStringWithMessage(), entity.DeviceNumber));
            }
            // Tests the device at its readout path; reached only when the device configuration
            // above succeeded.
            var deviceTestResult = hardwareServiceClient.DeviceTest(entity.DeviceNumber, entity.ReadoutServicePath);

            return entity;
        }
        public NewDevice UpdateDevice(NewDevice entity)
        {
            #region Check If CurrentUser Has The ProductNumber
            if (entity == null)
            {
                throw CreateOperationResultException(OperationResultStatus.EntityIsNullOrEmpty);
            }

            // Uses the same product access check as AddDevice, applied to the product number the
            // update requests.
            var newProductComponent = new NewProductComponent(SharedRepoFactory, SharedParameter);
            List<int> filterProductNumber = new List<int>();
            filterProductNumber.Add(entity.ProductNumber);

            //معلوم شود که این کاربر به پروداکت نامبر انتخابی دسترسی دارد یا خیر
            NewProduct destinationProduct = newProductComponent.SearchByIds(filterProductNumber).FirstOrDefault();
            if (destinationProduct == null)
            {
                throw CreateOperationResultException(OperationResultStatus.UserHasNotAccessToProduct, string.Format(OperationResultStatus.UserHasNotAccessToProduct.GetDisplayText(), entity.ProductNumber));
            }

            // Fills fallback values on the incoming entity before the stored record is loaded and
            // merged.
            ApplyFallbackDeviceValue(entity);

            #region بازیابی اطلاعات قبلی
            var wheres = new List<int>();
            wheres.Add(entity.DeviceNumber);
            // Looks up the stored device by number among the current user's devices; an
            // inaccessible device is reported as not found.
            var foundDevices = SearchInCurrentUserDevice(wheres);
            // The predicate keeps only an exact number match, even if the search returns other
            // rows.
            NewDevice entityOld = foundDevices.FirstOrDefault(t => t.DeviceNumber == entity.DeviceNumber);
            if (entityOld == null)
            {
                throw CreateOperationResultException(OperationResultStatus.DataNotFound, string.Format(OperationResultStatus.DataNotFound.GetDisplayText(), entity.DeviceNumber));
            }
            #endregion

            // Compared before MergeDeviceWithExclusions receives entityOld, so the stored time
            // zone is what is checked. For example, stored 3 and requested 5 gives true; 3 and 3
            // gives false.
            bool isNeedInvoking = entity.TimeZoneNumber != entityOld.TimeZoneNumber;
            #endregion

            //ارزیابی مقادیر ورودی و تطابق آن با تنظیمات وابستگی
            MergeDeviceWithExclusions(entityOld, entity, destinationProduct);

            // The merged entityOld, not the incoming entity, is validated, confirmed and saved,
            // and then returned to the caller.
            ValidateNewDevice(entityOld, destinationProduct);

            ConfirmDevice(entityOld);

            //ثبت در پایگاه داده
            using (TransactionScope tsTransaction = new TransactionScope())
            {
                // The log snapshot is taken from the merged entity inside the same scope as the
                // update, so the log and the row commit or roll back together.
                DalnoroRepositoryFactory.DeviceRepository.InsertNewLog(entityOld, ChangeTypesForLog.Update, SharedParameter);
                DalnoroRepositoryFactory.DeviceRepository.UpdateNoLog(entityOld);
                tsTransaction.Complete();
            }

            try
            {
                //کانفیگ کردن دستگاه
                AssignDeviceToCurrentSession(entityOld);
            }
            catch (Exception exc)
            {
                Transaction.Current?.Rollback();
                throw CreateOperationResultException(OperationResultStatus.ErrorInConnectingToDevice, SharedComponentsMessages.FormatOperationFailedErrorMessage(SharedDefinitions.EntityResources.Device, "NewDevice", exc.GetExceptionStringWithMessage(), entity.DeviceNumber));
            }

            // The device is tested again only when the time zone changed; other edits skip the
            // hardware call.
            if (isNeedInvoking)
            {
                var deviceTestResult = hardwareServiceClient.DeviceTest(entityOld.DeviceNumber, entityOld.ReadoutServicePath);
            }

            return entityOld;
        }
        /// <summary>
        /// Throws if the number is not one of the current user's devices, so a foreign device
        /// number cannot be deleted.
        /// </summary>
        public void DeleteDevice(int deviceNumber)
        {
            #region Check If CurrentUser Has The DeviceNumber
            var deviceNumbers = new List<int>();
            deviceNumbers.Add(deviceNumber);

            // The full device record is kept because the log row below needs it after the row
            // itself is gone.
            NewDevice destinationDevice = SearchInCurrentUserDevice(deviceNumbers).FirstOrDefault(t => t.DeviceNumber == deviceNumber);
            if (destinationDevice == null)
            {
                throw CreateOperationResultException(OperationResultStatus.UserHasNotAccessToDevice, string.Format(OperationResultStatus.UserHasNotAccessToDevice.GetDisplayText(), deviceNumber));
            }
            #endregion

            using (TransactionScope tsTransaction = new TransactionScope())
            {
                // Logging comes before the delete in one scope, so the deleted state is recorded
                // only when the delete commits.
                DalnoroRepositoryFactory.DeviceRepository.InsertNewLog(destinationDevice, ChangeTypesForLog.Delete, SharedParameter);
                DalnoroRepositoryFactory.DeviceRepository.Delete(destinationDevice.DeviceNumber);
                tsTransaction.Complete();
            }
            try
            {
                //استتعلام از دستگاه که دوباره به همان سرور متصل نشود
                SetCurrentUserFlag(destinationDevice.DeviceNumber);
            }
            catch (Exception exc)
            {
                Transaction.Current?.Rollback();
                throw CreateOperationResultException(OperationResultStatus.ErrorInResetDevice, SharedComponentsMessages.FormatOperationFailedErrorMessage(SharedDefinitions.EntityResources.Device, "NewDevice", exc.GetExceptionStringWithMessage(), destinationDevice.DeviceNumber));
            }
        }
        public NewClockAttentanceRecordsCount CommunicationDownloadAndSaveAttendanceByWebService()
        {
            // Downloading and saving happen on the service side; this method only maps the counts
            // it returns.
            DtoDeviceAttendanceSaveResult dtoDeviceAttendanceSaveResult = hardwareServiceClient.DeviceDownloadAndSaveAttendanceByWebService();
            if (dtoDeviceAttendanceSaveResult == null)
            {
                // A null reply is treated as a service failure rather than as zero records.
                throw CreateOperationResultException(OperationResultStatus.WebserviceReturnNull);
            }
            NewClockAttentanceRecordsCount result = new NewClockAttentanceRecordsCount();
            // ResultCode 0 is set only on this success path; every failure above throws instead.
            result.ResultCode = 0;
            result.AllConductedRecords = dtoDeviceAttendanceSaveResult.AllConductedAttendance;
            result.UnsavedConductedRecords = dtoDeviceAttendanceSaveResult.UnsavedConductedAttendance;
            result.CountMatchedRow = dtoDeviceAttendanceSaveResult.CountMatchedRow;
            result.CountNotMatchedRow = dtoDeviceAttendanceSaveResult.CountNotMatchedRow;
            result.CountAllDistinctRecordOfDevice = dtoDeviceAttendanceSaveResult.CountAllDistinctRecordOfDevice;
            result.MatchedToEmployeeClockAttendances = dtoDeviceAttendanceSaveResult.MatchedToEmployeeClockAttendances;
            return result;
        }
        public NewClocknReadoutDataResult CommunicationReadoutWebService(DateTime startDate, DateTime endDate)
        {
            // The date range is passed unchanged to the service, which reads out the data and
            // saves it.
            DtoDeviceReadoutSaveResult dtoDeviceReadoutSaveResult = hardwareServiceClient.DeviceReadoutByWebService(startDate, endDate);
            if (dtoDeviceReadoutSaveResult == null)
            {
                throw CreateOperationResultException(OperationResultStatus.WebserviceReturnNull);
            }
            NewClocknReadoutDataResult result = new NewClocknReadoutDataResult();
            result.ResultCode = 0;
            result.AllConductedRecords = dtoDeviceReadoutSaveResult.AllConductedReadout;
            result.UnsavedConductedRecords = dtoDeviceReadoutSaveResult.UnsavedConductedReadout;
            // SourceFiles is created only when the reply carries at least one file; with none,
            // this method leaves it unassigned.
            if (dtoDeviceReadoutSaveResult.DtoDataFile.IsCollectionNotNullOrEmpty())
            {
                result.SourceFiles = new List<NewReadoutDataFile>();
                // Each service file is copied field by field into a business file object, so
                // callers never hold service DTOs.
                foreach (DtoDataFile item in dtoDeviceReadoutSaveResult.DtoDataFile)
                {
                    var newFile = new NewReadoutDataFile();
                    newFile.Name = item.Name;
                    newFile.Size = item.Size;
                    newFile.Value = item.Value;
                    newFile.Extension = item.Extension;
                    newFile.CreationDate = item.CreationDate;
                    result.SourceFiles.Add(newFile);
                }
            }
            return result;
        }

        #endregion
    }
}
