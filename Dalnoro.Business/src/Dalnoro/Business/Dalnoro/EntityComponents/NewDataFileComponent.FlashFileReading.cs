/*
 * Reads device flash files into attendance log counts and serves paged log data from the data-file
 * cache. ReadFromFlashFile picks a parser by file type. The text parser turns each line into a log
 * through ParseFieldsDataFile, sorts CheckNewLogDataFile's verdict into success, duplicate or
 * failure counts, and tracks the earliest and latest accepted Julian days. GetPagedLogDataFileIds
 * narrows the filter's Ids to known employees before ToLogDataFileDtos queries the cache.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using MD.PersianDateTime;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

#endregion


namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDataFileComponent : NewBaseComponent
    {
        internal List<NewLogDataFile> GetPagedLogDataFileIds(PagingData<LogDataFileFilter, LogDataFileSortEnumeration> pagingData)
        {
            var staffCompo = new NewDalnoroEmployeeComponent(StaffCache, ContactCache, PhotoCache);

            // An always-true predicate collects the Ids of every employee the component returns,
            // which then bound the filter.
            var staffIds = staffCompo.GetEmployees(row => true).Select(row => row.Id).ToList();


            // Null paging data or filter are replaced with defaults so the Ids step below can
            // assign to them; the caller's object is modified in place.
            if (pagingData == null)
                pagingData = new PagingData<LogDataFileFilter, LogDataFileSortEnumeration>();

            if (pagingData.Filter == null)
                pagingData.Filter = new LogDataFileFilter();

            // Supplied Ids are intersected with employee Ids, e.g. filter {3, 9} with staff {1, 3}
            // gives {3}; with no Ids supplied, all employee Ids are used.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(pagingData.Filter.Ids))
                pagingData.Filter.Ids = pagingData.Filter.Ids.Intersect(staffIds).ToList();
            else
                pagingData.Filter.Ids = staffIds;

            return ToLogDataFileDtos(pagingData);
        }

        internal List<NewLogDataFile> ToLogDataFileDtos(PagingData<LogDataFileFilter, LogDataFileSortEnumeration> pagingData)
        {
            return NewDataFileCache.GetData(DataFileCache.Get(), pagingData);
        }

        internal bool IsDataFileMatch(NewDataFile dataLog)
        {
            // The record's id, Julian day and read time are passed to the cache check, so dataLog
            // must not be null.
            return NewDataFileCache.HasAccessToLogDataFile(DataFileCache.Get(), dataLog.Id, dataLog.ReadDateTimeJulianDay,
                dataLog.ReadDateTime);
        }


        public NewFileDataResult ReadFromFlashFile(byte[] bytesOfFile, DeviceFileTypeEnumeration fileType)
        {
            NewFileDataResult flashResult = null;
            // A file type with no case leaves flashResult null, and null is returned.
            switch (fileType)
            {
                case DeviceFileTypeEnumeration.NewType:
                    flashResult = ParseTextFlashFile(bytesOfFile);
                    break;
                case DeviceFileTypeEnumeration.Type99:
                    flashResult = ParseBinaryData(bytesOfFile);
                    break;
                case DeviceFileTypeEnumeration.ExileNovinTxt:
                    flashResult = ParseTextData(bytesOfFile);
                    break;
            }

            return flashResult;
        }

        private NewFileDataResult ParseTextFlashFile(byte[] fileBytes)
        {
            int? firstReadDateTimeJulianDay = null, lastReadDateTimeJulianDay = null;

            var flashResult = new NewFileDataResult();

            // The bytes go to a uniquely named file in the working directory so File.ReadAllLines
            // can split them into lines, and the file is then deleted.
            var fileName = $"{Guid.NewGuid()}.txt";
            File.WriteAllBytes(fileName, fileBytes);
            var textFromLinesOfBytes = File.ReadAllLines(fileName);
            File.Delete(fileName);

            foreach (var item in textFromLinesOfBytes)
            {
                try
                {
                    // Empty and whitespace-only segments are dropped, so "a##b#" yields ["a",
                    // "b"].
                    var allDatasForStaff = item.Split(new[] { '#' })
                    .Where(row => !string.IsNullOrWhiteSpace(row)).ToArray();


                    var logOfStaffByVersioning = ParseFieldsDataFile(allDatasForStaff);
                    if (logOfStaffByVersioning != null)
                    {
                        // Successfull counts as read, AlreadyExists and OutOfRow count as
                        // duplicates, and any other status, EditData included, counts as not read.
                        var checkResult = CheckNewLogDataFile(logOfStaffByVersioning);
                        if (checkResult == OperationResultStatus.Successfull)
                            flashResult.SuccessfulfulReadCount += 1;
                        else if (checkResult == OperationResultStatus.Successfull_ButItemAlreadyExists ||
                                 checkResult == OperationResultStatus.Successfull_ButItemOutOfRow)
                            flashResult.TotalTwiceEntryExist += 1;
                        else
                            flashResult.NotSuccessfulfulReadCount += 1;

                        // The date range uses a different set than the counters: EditData widens
                        // it and OutOfRow does not. Days 2460000 then 2459990 give first 2459990
                        // and last 2460000.
                        if (checkResult == OperationResultStatus.Successfull ||
                            checkResult == OperationResultStatus.Successfull_ButEditData ||
                            checkResult == OperationResultStatus.Successfull_ButItemAlreadyExists)
                        {
                            if (!firstReadDateTimeJulianDay.HasValue ||
                                firstReadDateTimeJulianDay.Value > logOfStaffByVersioning.ReadDateTimeJulianDay)
                                firstReadDateTimeJulianDay =
                                    logOfStaffByVersioning.ReadDateTimeJulianDay;

                            if (!lastReadDateTimeJulianDay.HasValue ||
                                lastReadDateTimeJulianDay.Value < logOfStaffByVersioning.ReadDateTimeJulianDay)
                                lastReadDateTimeJulianDay = logOfStaffByVersioning.ReadDateTimeJulianDay;
                        }
                    }
                    else
                    {
                        // A line that ParseFieldsDataFile cannot turn into a log counts as not
                        // read.
                        flashResult.NotSuccessfulfulReadCount += 1;
                    }
                }
                catch
                {
                    // Any exception while parsing or checking a line counts it as not read, and
                    // the loop moves on to the next line.
                    flashResult.NotSuccessfulfulReadCount += 1;
                }
            }

            if (firstReadDateTimeJulianDay.HasValue)
            {
                // The Julian day becomes a Shamsi date and then a DateTime; with no accepted line,
                // both bounds stay unset.
                var firstCorrectDateTime = firstReadDateTimeJulianDay.Value.JulianToShamsi();
                flashResult.FirstCorrectDateTime = firstCorrectDateTime.ToDateTime();
            }

            if (lastReadDateTimeJulianDay.HasValue)
            {
                var lastCorrectDateTime = lastReadDateTimeJulianDay.Value.JulianToShamsi();
                flashResult.LastCorrectDateTime = lastCorrectDateTime.ToDateTime();
            }

            return flashResult;
        }
    }
}
