/*
 * Reads attendance records from one device over a date window, turns them into data files, saves
 * each one and counts the successes, duplicates and failures on a result that is returned to the
 * caller. The device is looked up by number, and a driver is made from its category and
 * initialized before any read. A data file component does the transforming and saving, and the
 * driver and that component are both disposed in finally blocks. For three producer types the read
 * repeats in pages, moving the start date forward while each page comes back full. Exceptions
 * raised inside the try are turned into a status and message on the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelleZo.Data;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using ServiceShared;
using ServiceShared.DeviceConcepts;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using SelleZo.ServiceShared;
using ServiceShared.ServiceLayerShared;

namespace SelleZo.Business.NewDalnoroComponents
{
    public partial class NewSelleZoDalnoroDeviceComponent : NewSelleZoDalnoroBaseComponent
    {
        /// <summary>
        /// Returns a result whose Status starts as Successful, so a device that yields no records
        /// still reports success with zero counts.
        /// </summary>
        public DtoDeviceReadoutSaveResult CommunicationReadoutData(int deviceNumber, DateTime startDate, DateTime endDate)
        {
            var result = new DtoDeviceReadoutSaveResult();
            result.DeviceNumber = deviceNumber;
            result.Status = OperationResultStatus.Successful;

            // The filter carries a one-element number list, so the lookup asks only for this
            // device.
            var deviceFilter = new NewDeviceFilter();
            var theDeviceFilter = deviceFilter;
            var listOfDeviceNumber = new List<int>();
            listOfDeviceNumber.Add(deviceNumber);
            theDeviceFilter.ListOfNumber = listOfDeviceNumber;

            // FirstOrDefault re-checks the number, so a list holding other devices still gives
            // null when this number is absent.
            NewDevice theDevice =
                GetDeviceListForRead(deviceFilter).FirstOrDefault(
                    item => item.Number == deviceNumber);

            // An unknown device only sets the status; no driver is created and nothing is read.
            if (theDevice == null)
            {
                result.Status = OperationResultStatus.FailedOnDeviceNumnuberNotExist;
            }
            else
            {
                DtoDeviceInfo theDeviceInfoDto = theDevice.CreateDtoDeviceInfoFromModel();
                // Created outside the try, so an exception from driver creation is not caught here
                // and reaches the caller.
                IDeviceDriver theDeviceDriver = theDevice.Category.CreateDeviceDriver();

                try
                {
                    NewSelleZoDalnoroDataFileComponent theDataFileComponent =
                        new NewSelleZoDalnoroDataFileComponent(RepositoryFactory);
                    try
                    {
                        // Communication must be initialized before any readout call on the driver.
                        theDeviceDriver.InitializeComunication(theDeviceInfoDto);
                        ProducerEnumeration theDeviceProducerEnumeration = theDeviceDriver.DeviceCategoryName();
                        List<NewDataFile> theDatafiles;
                        List<NewDataFile> savedDataFileList;
                        // Each pass reads one page; the loop ends by break after a short page or
                        // by returning when a read is empty.
                        while (true)
                        {
                            List<DtoDeviceAttendanceRecord> theAttendanceRecords =
                                theDeviceDriver.Communication_GetAttendanceRecordsForJustReadout(startDate,
                                    endDate, ReadLogDataSource.FromLogBuffer);
                            if (SystemSettings.Current.ShowDebugInfo)
                            {
                                LoggingSystem.LogData(
                                    $"CommunicationReadoutData in log info after get data() for {theDeviceProducerEnumeration} device",
                                    theAttendanceRecords);
                            }

                            // The early return still runs both finally blocks, disposing the
                            // component and driver, but skips the count added after the loop.
                            if (theAttendanceRecords.IsCollectionNullOrEmpty())
                            {
                                return result;
                            }

                            theDatafiles =
                                theDataFileComponent.TransformDeviceReadoutDataIntoDataFile(theAttendanceRecords, theDevice);
                            savedDataFileList = new List<NewDataFile>();

                            // Each data file is saved on its own, so one failed save does not stop
                            // the rest from being saved.
                            foreach (NewDataFile theDataFile in theDatafiles)
                            {
                                var theResult = theDataFileComponent.SaveDataFileWithOutputRecordOperationAndUpdateTerminalTime(theDataFile);
                                switch (theResult)
                                {
                                    case OperationResultStatus.Successful:
                                        {
                                            result.DataFilesSaveResull.Add(new DtoDataFile
                                            {
                                                DeviceNumber = deviceNumber,
                                                CardNumber = theDataFile.CardNumber,
                                                ComputeTime = theDataFile.ComputeTime,
                                                ControllerNumber = theDataFile.ControllerNumber,
                                                EmployeeId = theDataFile.EmployeeKey,
                                                InputDeviceNumber = theDataFile.InputDeviceNumber,
                                                NoPass = theDataFile.NoPass,
                                                OperationType = theDataFile.OperationType,
                                                OutputDeviceNumber = theDataFile.OutputDeviceNumber,
                                                RecNo = theDataFile.RecNo,
                                                RecordTag = theDataFile.RecordTag,
                                                TrafficState = theDataFile.TrafficState,
                                            });
                                            savedDataFileList.Add(theDataFile);
                                            // Only successful saves add to the returned DTO list
                                            // and to savedDataFileList.
                                            result.SuccesfullDataFile = result.SuccesfullDataFile + 1;
                                            break;
                                        }

                                    // A possibly expired record time counts as a failure, the same
                                    // as any unlisted status in the default case.
                                    case OperationResultStatus.TheRecordTimeMayHaveBeenExpired:
                                        {
                                            result.FailedDataFile = result.FailedDataFile + 1;
                                            break;
                                        }

                                    // A unique constraint violation is counted apart as a
                                    // duplicate, not as a failure.
                                    case OperationResultStatus.DataRepositoryUniqueConstraintViolated:
                                        {
                                            result.DuplicatedDataFile = result.DuplicatedDataFile + 1;
                                            break;
                                        }

                                    default:
                                        {
                                            result.FailedDataFile = result.FailedDataFile + 1;
                                            break;
                                        }
                                }
                            }

                            if (SystemSettings.Current.ShowDebugInfo)
                            {
                                SystemLoggers.SystemLogger.LogMessage($"OutputRecordTime state : {theDeviceDriver.IsOutputRecordTimeOn()}");
                            }

                            // When output record time is on, every raw attendance record also gets
                            // a time record, built from the records rather than from the data
                            // files.
                            if (theDeviceDriver.IsOutputRecordTimeOn() == true)
                            {
                                foreach (var theAttendanceRecord in theAttendanceRecords)
                                {
                                    // Each record has its own try, so a bad record, such as a
                                    // failed conversion, is skipped and the rest still save; the
                                    // error is logged only when debug info is on.
                                    try
                                    {
                                        var theNewTimeRecord = new NewTimeRecords();
                                        theNewTimeRecord.CalculationKey = Convert.ToInt32(theAttendanceRecord.CardNo);
                                        theNewTimeRecord.CalculationNotPassKey =
                                            Convert.ToInt32(theAttendanceRecord.NoPassValue);
                                        theNewTimeRecord.DayKey =
                                            new NewSelleZoDalnoroDatabaseRelatedToDateTimeComponent().GetDayKey(
                                                theAttendanceRecord.RecordDateTime);
                                        theNewTimeRecord.EntryTime =
                                            new NewSelleZoDalnoroDatabaseRelatedToDateTimeComponent().GetTimeKey(
                                                theAttendanceRecord.RecordDateTime);
                                        // The terminal key comes from UpdateTerminalTime, called
                                        // with this record's minute; the casts through Int16 keep
                                        // the low 16 bits, so device number 70000 is passed as
                                        // 4464.
                                        theNewTimeRecord.TerminalKey =
                                            (int) (Int16) theDataFileComponent
                                                .UpdateTerminalTime(ZentemexChangeTimeTypeConstExtra.Minute,
                                                    (int) (Int16)
                                                    theDevice.Number, (int) theAttendanceRecord.RecordDateTime.Minute,
                                                    theDeviceProducerEnumeration);
                                        theDataFileComponent.SaveNewTimeRecords(theNewTimeRecord);
                                    }

                                    catch (Exception ex)
                                    {
                                        if (SystemSettings.Current.ShowDebugInfo)
                                        {
                                            SystemLoggers.ExceptionLogger.LogException(ex,
                                                $"Error in save data file On device number: {theDeviceInfoDto.DeviceNumber} for output record time",
                                                ex.ConvertToString());
                                        }
                                    }
                                }
                            }

                            // Paging goes on only for these three producers and only if the last
                            // read produced at least one data file; every other device is read
                            // once.
                            if (theDatafiles.IsCollectionNotNullOrEmpty()
                                && (theDeviceProducerEnumeration == ProducerEnumeration.CNZ_Prime_2
                                    || theDeviceProducerEnumeration == ProducerEnumeration.Zkteco_Face_ID3_U500
                                    || theDeviceProducerEnumeration == ProducerEnumeration.Fingertec_TAC1))
                            {
                                // A page exactly the size of GetLastReadLogSize may mean more
                                // records wait. For example, with size 100 and 100 records, the
                                // key grows by 100 and the next read starts at the latest record
                                // time of this page.
                                if (theAttendanceRecords.Count == SystemSettings.Current.GetLastReadLogSize)
                                {
                                    result.SessionDataFileKey = result.SessionDataFileKey + theAttendanceRecords.Count;
                                    startDate = theAttendanceRecords.Max(item => item.RecordDateTime);
                                }
                                else
                                {
                                    // A short page means the buffer has been read to its end.
                                    break;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }

                        // Adds the final page's data file count; full pages added their attendance
                        // record count inside the loop instead.
                        result.SessionDataFileKey = result.SessionDataFileKey + theDatafiles.Count;
                        // The list holds only the last page's saved files, because it is recreated
                        // on each pass.
                        if (savedDataFileList.IsCollectionNotNullOrEmpty())
                        {
                            if (SystemSettings.Current.ShowDebugInfo)
                            {
                                SystemLoggers.SystemLogger.LogMessage($"Logging list of saved data files", savedDataFileList);
                            }
                        }
                    }
                    finally
                    {
                        // Disposed on every exit from the inner try, including the early return
                        // and exceptions passed to the outer catches.
                        if (theDataFileComponent != null)
                        {
                            theDataFileComponent.Dispose();
                        }
                    }
                }

                catch (InputParameterValidationException ex)
                {
                    // The status is taken from the first validation result, mapped from its
                    // exception name.
                    result.Status = ex.GetAllValidationResults().Select(item => item.ConvertExceptionNameToOperationResultStatus())
                        .First();
                    result.ExceptionMessage = ex.ConvertToString();
                }

                catch (Exception ex)
                {
                    // Any other exception is logged and reported as FailedExceptionRised with its
                    // text, so the caller gets a result, not an exception.
                    WcfLogger.LogException(ex, "Error On Get User Summary Info From Device");
                    result.Status = OperationResultStatus.FailedExceptionRised;
                    result.ExceptionMessage = ex.ConvertToString();
                }

                finally
                {
                    // The driver is disposed on every path once it exists, including the early
                    // return from inside the loop.
                    if (theDeviceDriver != null)
                    {
                        theDeviceDriver.Dispose();
                    }
                }
            }

            // Reached after a missing device, a normal break from the loop, or a caught exception.
            return result;
        }
    }
}
