/*
 * Downloads attendance records from one device through its driver and saves them, tallying
 * outcomes in a result object tied to the device id. Each page from GetData is turned into data
 * files by the data file component. Each file is saved and counted as a success, a duplicate or a
 * failure, and when the output record time setting is enabled each raw record is also written as a
 * time record. ZkTeco and Virdi devices are read page after page while a page holds exactly 1001
 * records; other producers stop after one page. Errors raised while talking to the device become a
 * result status instead of being thrown, and the driver and data file component are disposed on
 * both normal and exceptional exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;

using Dalnoro.Common;
using SelleZo.Data.Classes;
using SelleZo.Devices;
using SelleZo.Devices.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.DeviceConcepts;
using SelleZo.ServiceShared;
using ServiceShared.ServiceLayerShared;
using ServiceShared;
using static SelleZo.Data.Classes.NewDevice;

namespace SelleZo.Business.NewDalnoroComponents
{
    public partial class NewSelleZoDalnoroDeviceComponent : NewSelleZoDalnoroBaseComponent
    {
        /// <summary>
        /// On .NET Framework this attribute lets the AccessViolationException catch below receive
        /// access violations, which the runtime would otherwise not deliver to managed catch
        /// blocks.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        public DtoDeviceAttendanceSaveResult CommunicationDownloadAndSaveAttendance(NewDevice device)
        {
            // The status starts as Successful and only the catch blocks change it; per-file save
            // failures only raise counters, so a run with failed files can still report
            // Successful.
            DtoDeviceAttendanceSaveResult retVal = new DtoDeviceAttendanceSaveResult();
            retVal.SetDeviceId(device.Id);
            retVal.SetResultStatus(OperationResultStatus.Successful);


            // Created before the outer try so the outer finally can dispose it on every exit,
            // including the early return inside the loop.
            NewSelleZoDalnoroDataFileComponent dataFileComponent = new NewSelleZoDalnoroDataFileComponent(RepositoryFactory);
            DtoDeviceInfo deviceInfo = null;
            IDeviceDriver driverManager = null;
            List<DtoDeviceAttendanceRecord> records = null;
            List<NewDataFile> dataFileForSaveList = null;
            // Cleared only by a plain Fail save result on any page; it later decides whether the
            // device's records may be cleared.
            bool success = true;

            // This outer try has no catch, so an exception from reading the device info or
            // choosing the driver reaches the caller after the data file component is disposed.
            try
            {
                deviceInfo = device.GetDeviceInfo();
                driverManager = GetDeviceDriver(deviceInfo);
                try
                {
                    driverManager.BeginConnection(deviceInfo);
                    // The producer is read once after connecting and decides both whether paging
                    // continues and whether records are cleared at the end.
                    ProducerEnumeration producer = driverManager.GetDeviceInfo().GetProducer();
                    while (true)
                    {
                        records = driverManager.GetData();
                        if (LoggingSystem.IsLoggingActive())
                        {
                            LoggingSystem.LogData("CommunicationDownloadAndSaveAttendance in log info after get data() for {0} device".Frmt(device.Code), records);
                        }

                        // An empty page returns at once, even after earlier full pages, so the
                        // final download count and the ZkTeco clear step are skipped; both finally
                        // blocks still run.
                        if (CollectionHelper.IsCollectionNullOrEmpty(records))
                            return retVal;

                        dataFileForSaveList = dataFileComponent.HandleDataFileByDeviceAndInsertOrUpdateRelatiedTableAndFillDataFileOutPutCollection(records, device);
                        List<NewDataFile> dataFileSaveSuccessFulList = new List<NewDataFile>();

                        bool queryForExistRecord = true;
                        bool onlyOneOutput = false;

                        // Counters are per data file, not per raw record, and keep accumulating
                        // across pages.
                        foreach (var dataFileForSave in dataFileForSaveList)
                        {
                            var saveResult = dataFileComponent.SaveDataRecordsForOutputTable(dataFileForSave, queryForExistRecord, onlyOneOutput);

                            if (saveResult != OperationResultStatus.Successful)
                            {
                                switch (saveResult)
                                {
                                    // Duplicates are counted apart from failures and do not clear
                                    // the success flag.
                                    case OperationResultStatus.FailWithouthExceptionDuplicateData:
                                    case OperationResultStatus.FailWithouthExceptionRecordAlreadyExists:
                                        retVal.SetDataDuplicateShowErrorCount(retVal.GetDataDuplicateShowErrorCount() + 1);
                                        break;
                                    case OperationResultStatus.Fail:
                                        retVal.SetFailInputingPredefinedErrorCount(retVal.GetFailInputingPredefinedErrorCount() + 1);
                                        success = false;
                                        break;
                                    // Any other non-successful status counts as a failure but,
                                    // unlike a plain Fail, leaves the success flag set.
                                    default:
                                        retVal.SetFailInputingPredefinedErrorCount(retVal.GetFailInputingPredefinedErrorCount() + 1);
                                        break;
                                }

                                continue;
                            }
                            retVal.SetSuccessRecordCount(retVal.GetSuccessRecordCount() + 1);
                            dataFileSaveSuccessFulList.Add(dataFileForSave);
                        }

                        if (LoggingSystem.IsLoggingActive())
                        {
                            LoggingSystem.LogInfo("OutputRecordTime state : {0}".Frmt(DalnoroVariableSetting.GetOutputRecordTimeState()));
                        }

                        if (DalnoroVariableSetting.GetOutputRecordTimeState() == OutputRecordTimeState.Enable)
                        {
                            foreach (var record in records)
                            {
                                // Each record has its own try, so one failed insert is logged and
                                // skipped without stopping the rest or touching the result
                                // counters.
                                try
                                {
                                    NewTimeRecords timeRecord = new NewTimeRecords();
                                    timeRecord.PersonnelCode = record.GetUserId().ToString();
                                    timeRecord.RecordType = record.GetRecordType();
                                    // The timestamp is split into separate fields down to the
                                    // minute; seconds are not kept.
                                    timeRecord.Year = record.GetRecordDateTime().Year;
                                    timeRecord.Month = record.GetRecordDateTime().Month;
                                    timeRecord.Day = record.GetRecordDateTime().Day;
                                    timeRecord.Hour = record.GetRecordDateTime().Hour;
                                    timeRecord.Minute = record.GetRecordDateTime().Minute;
                                    // The traffic type is looked up from the function key,
                                    // narrowed to short, together with the device code.
                                    timeRecord.TrafficType = dataFileComponent.GetTrafficType((short)record.GetFunctionKey(), device.Code);
                                    dataFileComponent.InsertTimeRecord(timeRecord);

                                    if (LoggingSystem.IsLoggingActive())
                                    {
                                        LoggingSystem.LogInfo("New record insert for output Id: {0} Date: {1} Time: {2}:{3}".Frmt(record.GetUserId(), record.GetRecordDate(), record.GetRecordDateTime().Hour, record.GetRecordDateTime().Minute));
                                    }
                                }
                                catch (Exception exc)
                                {
                                    if (LoggingSystem.IsLoggingActive())
                                    {
                                        LoggingSystem.LogError("Error in save output for Id: {0} Date: {1} Time: {2}:{3} with error: {4}".Frmt(record.GetUserId(), record.GetRecordDate(), record.GetRecordDateTime().Hour, record.GetRecordDateTime().Minute, exc.Message));
                                    }
                                }
                            }
                        }

                        if (LoggingSystem.IsLoggingActive())
                        {
                            LoggingSystem.LogData("CommunicationDownloadAndSaveAttendance in log info after save data for success data file of {0} device".Frmt(device.Code), dataFileSaveSuccessFulList);
                        }

                        if (CollectionHelper.IsCollectionNotNullOrEmpty(dataFileSaveSuccessFulList))
                        {
                            if (LoggingSystem.IsDataFileLoggingActive())
                            {
                                DataFileLogger.GetInstance().Log(dataFileSaveSuccessFulList);
                            }
                        }

                        dataFileSaveSuccessFulList.Clear();
                        if (LoggingSystem.IsSuccessLoggingActive())
                        {
                            LoggingSystem.TempData("Device number {0} collected. Success {1}, Already exist {2} Fail = {3}".Frmt(device.Id, retVal.GetSuccessRecordCount(), retVal.GetDataDuplicateShowErrorCount(), retVal.GetFailInputingPredefinedErrorCount()), "");
                        }

                        // If the page produced no data files the loop stops here, before the
                        // device's last sync date is updated.
                        if (!CollectionHelper.IsCollectionNotNullOrEmpty(dataFileForSaveList))
                        {
                            break;
                        }

                        // The sync date is stamped with the local current time after every page
                        // that produced data files.
                        OperationResultStatus updateResult = UpdateLastSyncDateOfDevice(this, DateTime.Now, device.Id);
                        if (producer != ProducerEnumeration.ZkTeco &&
                            producer != ProducerEnumeration.Virdi)
                        {
                            break;
                        }
                        // A page of exactly 1001 records counts as full and another page is
                        // requested; for example 1001 then 300 records makes two passes, the
                        // second ending here.
                        if (records.Count() != 1001)
                        {
                            break;
                        }
                        // Before the next GetData call, the device info passed to BeginConnection
                        // gets its last-process time moved to the newest record in this page.
                        deviceInfo.SetLastProcessDateTime(records.Max(data => data.GetRecordDateTime()));
                        // Full pages add their raw record count, so two full pages add 2002 before
                        // the last page is read.
                        retVal.SetNumberOfRecordsDownloaded(retVal.GetNumberOfRecordsDownloaded() + records.Count());
                    }

                    // The last page adds its data file count, not its record count; for 1001 then
                    // 300 records that produce 280 data files the total becomes 1281.
                    retVal.SetNumberOfRecordsDownloaded(retVal.GetNumberOfRecordsDownloaded() + dataFileForSaveList.Count);
                    // Records are cleared only on ZkTeco devices with record-permission filtering
                    // on, and only when no page had a plain Fail.
                    if (producer == ProducerEnumeration.ZkTeco &&
                        driverManager.IsFilterByRecordPermissionEnableOnDevice() &&
                        success)
                    {
                        // records here is the last page read by the loop.
                        if (CollectionHelper.IsCollectionNotNullOrEmpty(records))
                        {
                            bool clearSuccess = driverManager.ClearAttendanceRecords();
                        }
                    }
                }
                catch (AccessViolationException exc)
                {
                    // An access violation during the exchange is reported with a status pointing
                    // to an attendance log that may not be Unicode.
                    retVal.SetResultStatus(OperationResultStatus.Fail_MayDeviceAttendanceLogIsNotUnicode);
                    retVal.SetException(exc.Message);
                    LoggingSystem.LogData(exc, "Error on save data file On device number: {0}".Frmt(device.Id));
                }
                catch (InputParameterValidationException exc)
                {
                    // The result status is the first one carried by the validation exception's
                    // invalid results.
                    retVal.SetResultStatus(exc.GetInvalidResults().GetResultStatusCollection().First());
                    retVal.SetException(exc.Message);
                    LoggingSystem.LogData(exc, "Error on save data file On device number: {0}".Frmt(device.Id), exc.StackTrace);
                }
                catch (Exception exc)
                {
                    // Any other exception marks the whole run as failed, keeping the counters
                    // gathered so far.
                    retVal.SetResultStatus(OperationResultStatus.Fail);
                    retVal.SetException(exc.Message);
                    LoggingSystem.LogData(exc, "Error on save data file On device number: {0}".Frmt(device.Id));
                }
                finally
                {
                    if (driverManager != null)
                    {
                        // Disposed here whether the loop finished, returned early or threw.
                        driverManager.Dispose();
                    }
                }
            }
            finally
            {
                if (dataFileComponent != null)
                {
                    dataFileComponent.Dispose();
                }
            }
            // Reached after normal completion or a handled exception; the early return inside the
            // loop returns the same object.
            return retVal;
        }
    }
}
