/*
 * Exposes service operations for DataFile records: saving batches that came from an external
 * collection system, saving status and duration, saving attendance, and reading records by day, by
 * device, nearest to a given time, or as change logs. Each operation opens its own DalnoroEntities
 * context and a DataFileComponent built from GetSharedParameters(). It maps the incoming DTOs to
 * entities with AutoMapperProvider, hands them to the component, and maps the results back. Date
 * arguments pass through MD.PersianDateTime before they are used as filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Business.Dalnoro.EntityComponents;
using ServiceShared.WcfCustomization;
using Dalnoro.SharedConcepts.Dto;
using ServiceShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Service.AutoMapper;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.CreateNewEntity, EntityType = EntityTypeEnumeration.DataFile)]
        [PersianTextRequiredAttribute]
        [ApplicationAndUserInformationRequired]
        public DtoSaveDataFileResult DataFileSaveRecordsExternalCollectionSystem(List<DtoDataFile> entities)
        {
            // A null list is rejected before any database work. An empty list is still passed on
            // to the component.
            if (entities == null) throw new DalnoroException(OperationResultStatusHelper.NullValueNotAcceptable);
            // Every incoming DTO is stamped with ExternalCollectionSystem as its source before
            // mapping, so any From value the caller sent is overwritten.
            entities.ForEach(item => item.From = DataFileFromOptions.ExternalCollectionSystem);

            // The using blocks are nested, so the component is disposed before the context it was
            // given.
            using (var db = new DalnoroEntities())
            using (var component = new DataFileComponent(db, GetSharedParameters()))
            {
                var result = component.SaveRecords(AutoMapperProvider.MapperProvider.Map<List<DtoDataFile>, List<DataFile>>(entities));

                // Each category in the component result is mapped on its own, so the caller
                // receives saved, duplicated, invalid-user and invalid-device-number records as
                // separate lists.
                var dataResult = new DtoSaveDataFileResult();
                dataResult.ResultList = AutoMapperProvider.MapperProvider.Map<List<DataFile>, List<DtoDataFile>>(result.ResultList);
                dataResult.DuplicatedRecords = AutoMapperProvider.MapperProvider.Map<List<DataFile>, List<DtoDataFile>>(result.DuplicatedRecords);
                dataResult.InvalidUser = AutoMapperProvider.MapperProvider.Map<List<DataFile>, List<DtoDataFile>>(result.InvalidUser);
                dataResult.InvalidDeviceNumber = AutoMapperProvider.MapperProvider.Map<List<DataFile>, List<DtoDataFile>>(result.InvalidDeviceNumber);
                return dataResult;
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.DataFile)]
        public void DataFileSaveStatusAndDuration(List<DtoDataFileAndStatus> entities)
        {
            if (entities == null) throw new DalnoroException(OperationResultStatusHelper.NullValueNotAcceptable);

            using (var db = new DalnoroEntities())
            using (var component = new DataFileComponent(db, GetSharedParameters()))
            {
                // The result of this call is not returned; only an exception from the component
                // reaches the caller.
                component.SaveStatusAndDurationForDataFiles(AutoMapperProvider.MapperProvider.Map<List<DtoDataFileAndStatus>, List<DataFileAndStatus>>(entities));
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.CreateNewEntity, EntityType = EntityTypeEnumeration.DataFile)]
        public List<DtoAttendanceInformation> DataFileSaveAttendance(List<DtoAttendanceInformation> entities)
        {
            if (entities == null) throw new DalnoroException(OperationResultStatusHelper.NullValueNotAcceptable);
            using (var db = new DalnoroEntities())
            using (var component = new DataFileComponent(db, GetSharedParameters()))
            {
                // The caller gets back the list returned by SaveAttendance, mapped to DTOs, and
                // not its own input list.
                var result = component.SaveAttendance(AutoMapperProvider.MapperProvider.Map<List<DtoAttendanceInformation>, List<AttendanceInformation>>(entities));
                return AutoMapperProvider.MapperProvider.Map<List<AttendanceInformation>, List<DtoAttendanceInformation>>(result);
            }
        }

        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.DataFile)]
        [ApplicationAndUserInformationRequired]
        public List<DtoDataFile> DataFileGetListForOneDay(DateTime date)
        {
            var predicate = new ServicePredicateBuilder<DataFile>();
            // ot refers to the same builder object as predicate, so criteria added through
            // predicate below also apply to the builder passed to GetCollection.
            ServicePredicateBuilder<DataFile> ot = predicate;

            // Matches records whose Date equals the Persian-calendar conversion of the requested
            // date.
            predicate.And<int>(
                new Criteria<DataFile>().GetMember(row => row.Date),
                OperatorEnum.Equal,
                new MD.PersianDateTime.PersianDateTime(date)
                );

            using (var db = new DalnoroEntities())
            using (var component = new DataFileComponent(db, GetSharedParameters()))
            {
                return AutoMapperProvider.MapperProvider.Map<List<DataFile>, List<DtoDataFile>>(component.GetCollection(ot));
            }

        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.DataFile)]
        [PersianTextRequiredAttribute]
        [ApplicationAndUserInformationRequired]
        public DtoDataFile DataFileFindNeareastDataFile(int employeeNumber, DateTime date, int tolerance)
        {
            MD.PersianDateTime.PersianDateTime dateKey;
            dateKey = new MD.PersianDateTime.PersianDateTime(date);

            // tolerance is in hours: with tolerance 2, the window runs from 120 minutes before
            // dateKey to 120 minutes after it.
            var pastForTolerance = dateKey.AddMinutes(-(tolerance * 60));

            var FuturForTolerance = dateKey.AddMinutes((tolerance * 60));

            // This filter is built over DtoEmployee, and it limits the search to the single
            // employee number given.
            var predicate = new ServicePredicateBuilder<DtoEmployee>();
            ServicePredicateBuilder<DtoEmployee> ot = predicate;

            predicate.And<int>(
                new Criteria<DtoEmployee>().GetMember(row => row.Emp_No),
                OperatorEnum.Equal,
                employeeNumber
                );

            // The Persian window bounds are converted back to DateTime before they are passed to
            // DataFileGetList.
            List<DtoDataFile> dataFiles = DataFileGetList(ot, pastForTolerance.ToDateTime(), FuturForTolerance.ToDateTime());

            if (!CollectionHelper.IsCollectionNullOrEmpty(dataFiles))
            {
                // Picks the record whose PersianDateTime lies closest to dateKey in absolute
                // minutes. For a target of 08:00, records at 07:50 and 08:15 score 10 and 15, so
                // the 07:50 record wins. OrderBy is stable, so on a tie the earlier record in the
                // list is kept.
                return dataFiles.OrderBy(row => Math.Abs((row.PersianDateTime - dateKey).TotalMinutes)).First();
            }

            // null means no record for this employee fell inside the tolerance window.
            return null;

        }


        [ApplicationAndUserInformationRequired]
        [PersianTextRequiredAttribute]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.DataFile)]
        public List<DtoDataFile> DataFileGetListForDevice(int deviceNumber)
        {
            var predicate = new ServicePredicateBuilder<DataFile>();
            ServicePredicateBuilder<DataFile> ot = predicate;

            // The generic argument is int? to match the DeviceNumber member, and the filter
            // compares it with the requested deviceNumber.
            predicate.And<int?>(
                new Criteria<DataFile>().GetMember(row => row.DeviceNumber),
                OperatorEnum.Equal,
                deviceNumber
                );

            using (var db = new DalnoroEntities())
            using (var component = new DataFileComponent(db, GetSharedParameters()))
            {
                return AutoMapperProvider.MapperProvider.Map<List<DataFile>, List<DtoDataFile>>(component.GetCollection(ot));
            }

        }

        [PersianTextRequiredAttribute]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.DataFile)]
        public List<DtoLogDataFile> DataFileGetChanges(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, ReportLogDataFileTypeEnumeration changeType)
        {

            // One shared-parameters instance and one context serve both components, so the
            // employee query and the log query run against the same DalnoroEntities.
            var sp = GetSharedParameters();
            using (var db = new DalnoroEntities())
            using (var eComponent = new EmployeeComponent(db, sp))
            using (var dfComponent = new DataFileComponent(db, sp))
            {

                // Cast converts the caller's DTO predicate into a predicate over
                // EmployeeSummaryInformation entities for the employee component.
                var eList = eComponent.GetCollection(predicate.Cast<EmployeeSummaryInformation>());
                // Logs are fetched for the matched employees between the converted start and end
                // dates, filtered by changeType, and sorted newest CreationDateTime first.
                var result =
                    AutoMapperProvider.MapperProvider.Map<List<LogDataFile>, List<DtoLogDataFile>>(dfComponent.GetLogs(eList, new MD.PersianDateTime.PersianDateTime(startDate).ToDateTime(),
                        new MD.PersianDateTime.PersianDateTime(endDate).ToDateTime(), changeType)).OrderByDescending(row => row.CreationDateTime);

                // Join keeps only the logs whose EmployeeNumber matches an element of eList and
                // projects the log alone. Results follow eList order, with each employee's logs
                // still newest first. A duplicate element in eList repeats that employee's logs.
                return eList.Join(result, row => row, row => row.EmployeeNumber, (outer, inner) => inner).ToList();
            }
        }
    }
}
