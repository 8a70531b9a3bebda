/*
 * Exposes service operations for MorMam records and DataFile records, and passes each call to a
 * business component. Every method opens its own DalnoroEntities context and builds a
 * MorMamComponent or DataFileComponent from that context and GetSharedParameters(). Both are
 * disposed when the call returns, so no database state is kept between calls. Client-side
 * predicates are cast to entity types, DateTime arguments are cut to their date part, and results
 * are mapped back to client DTOs with AutoMapper inside the using block. Every method carries
 * ApplicationAndUserInformationRequired and DoLogging; all but MorMamBulkDeleteByIncType also
 * carry PersianTextRequired.
 */
namespace Dalnoro.Service
{
    using System;
    using System.Data.Entity.Infrastructure;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Dalnoro.Common.Predicate;
    using Business = Dalnoro.Business.Dalnoro;
    using ClientDto = Dalnoro.SharedConcepts.Dto;
    using DTO = Dalnoro.Business.Dalnoro.Dto;
    using Enum = Dalnoro.SharedConcepts.DalnoroDefinitions;
    using EntComponent = Dalnoro.Business.Dalnoro.EntityComponents;
    using Entity = Dalnoro.Data;
    using FrameBaseDTO = Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
    using Dalnoro.Data;

    public partial class ResourceInformationService : IResourceInformationService, global::ServiceShared.WcfCustomization.IActivityLogger
    {
        /// <summary>
        /// Runs the unfiltered MorMamGetRemainKardex query for the predicate and date, then narrows
        /// the result in memory by proper.totalMinute. Both bounds are inclusive, and a null bound
        /// skips that test. For example, with min 30 and max 120, an item with totalMinute 30 or
        /// 120 is kept and one with 121 is dropped. If min is greater than max, the list comes back
        /// empty.
        /// </summary>
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired,
        global::ServiceShared.WcfCustomization.PersianTextRequired,
        global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true, EntityType = Enum.EntityTypeEnumeration.TotalForPersonnelWorkingHourAndMinute, ActionType = Enum.ActionTypeEnumeration.GetSingle, LogEverything = true)]
        public List<ClientDto.DtoRemainKardexInformation> MorMamGetRemainKardexWithMinAndMaxFilter(ServicePredicateBuilder<ClientDto.DtoEmployeeSummaryInformation> predicate, DateTime date, int? minValueTotalMinute, int? maxValueTotalMinute)
        {
            var res = this.MorMamGetRemainKardex(predicate, date);
            // Each filter pass builds a new list with ToList, so the second bound is applied to
            // what the first one left.
            if (minValueTotalMinute.HasValue)
                res = res.Where(r => r.proper.totalMinute >= minValueTotalMinute).ToList();
            if (maxValueTotalMinute.HasValue)
                res = res.Where(r => r.proper.totalMinute <= maxValueTotalMinute).ToList();
            return res;
        }

        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired,
        global::ServiceShared.WcfCustomization.PersianTextRequired,
        global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true, EntityType = Enum.EntityTypeEnumeration.TotalForPersonnelWorkingHourAndMinute, ActionType = Enum.ActionTypeEnumeration.GetSingle, LogEverything = true)]
        public List<ClientDto.DtoPersonelInMorMam> MorMamGetPersonelInMorMam(ServicePredicateBuilder<ClientDto.DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, List<Enum.CardNumberEnumeration> cards)
        {
            // A missing employee selection is turned into an EmployeeSelectionRequired fault
            // before any context is opened.
            if (predicate == null)
                throw ServiceExceptionWithInnerException.CreateFaultException(Enum.OperationResultStatus.EmployeeSelectionRequired);
            using (var context = DalnoroEntities.CreateNewInstance())
            using (var morMamComp = new EntComponent.MorMamComponent(context, GetSharedParameters()))
            {
                // startDate.Date and endDate.Date remove the time of day, so an endDate at 17:45
                // reaches the component as midnight of that same day.
                var result = morMamComp.EfficientMorMamGetPersonelInMorMam(predicate.Cast<Entity.EmployeeSummaryInformation>(), startDate.Date, endDate.Date, cards);
                // The mapping runs inside the using block, before the component and context are
                // disposed.
                return AutoMapper.Mapper.Map<List<DTO.PersonelInMorMam>, List<ClientDto.DtoPersonelInMorMam>>(result);
            }
        }

        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired,
        global::ServiceShared.WcfCustomization.PersianTextRequired,
        global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true, EntityType = Enum.EntityTypeEnumeration.TotalForPersonnelWorkingHourAndMinute, ActionType = Enum.ActionTypeEnumeration.UpdateSingle, LogEverything = true)]
        public void MorMamMakeKardexZero(ServicePredicateBuilder<ClientDto.DtoEmployee> predicate, DateTime date, int? lowerRemainingKardex, int? higherRemainingKardex)
        {
            // Rejects a null predicate with EmployeeSelectionRequired before the predicate limit
            // check runs.
            if (predicate == null)
                throw ServiceExceptionWithInnerException.CreateFaultException(Enum.OperationResultStatus.EmployeeSelectionRequired);
            // The limit check runs before a context is created, so a predicate that fails the
            // check never opens a database connection.
            CheckEmployeePredicateLimit(predicate);
            using (var context = DalnoroEntities.CreateNewInstance())
            using (var morMamComp = new EntComponent.MorMamComponent(context, GetSharedParameters()))
            {
                // The predicate is cast to ViewEmployee here, not EmployeeSummaryInformation as in
                // the read methods. The lower and higher remaining-Kardex bounds are passed on
                // exactly as received, including null.
                morMamComp.MorMamMakeKardexZero(predicate.Cast<Entity.ViewEmployee>(), date.Date, lowerRemainingKardex, higherRemainingKardex);
            }
        }
        
        /// <summary>
        /// Takes no employee predicate and acts only on the given date and incType. It returns the
        /// int from MorMamBulkDelete unchanged. This method has no PersianTextRequired attribute.
        /// </summary>
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired,
        global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true, EntityType = Enum.EntityTypeEnumeration.TotalForPersonnelWorkingHourAndMinute, ActionType = Enum.ActionTypeEnumeration.DeleteSingle, LogEverything = true)]
        public int MorMamBulkDeleteByIncType(DateTime datePersian, Enum.IncTypeEnumeration incType)
        {
            using (var context = DalnoroEntities.CreateNewInstance())
            using (var morMamComp = new EntComponent.MorMamComponent(context, GetSharedParameters()))
            {
                // datePersian is cut to its date part before the component sees it, like the other
                // date arguments in these methods.
                return morMamComp.MorMamBulkDelete(datePersian.Date, incType);
            }
        }

        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired,
        global::ServiceShared.WcfCustomization.PersianTextRequired,
        global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true, EntityType = Enum.EntityTypeEnumeration.TotalForPersonnelWorkingHourAndMinute, ActionType = Enum.ActionTypeEnumeration.GetSingle, LogEverything = true)]
        public List<ClientDto.DtoMorMamWithAttendance> MorMamGetWithAttendance(ServicePredicateBuilder<ClientDto.DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, List<Enum.CardNumberEnumeration> cards)
        {
            // Same null-predicate fault as the other read methods.
            if (predicate == null)
                throw ServiceExceptionWithInnerException.CreateFaultException(Enum.OperationResultStatus.EmployeeSelectionRequired);
            using (var context = DalnoroEntities.CreateNewInstance())
            using (var morMamComp = new EntComponent.MorMamComponent(context, GetSharedParameters()))
            {
                // Both dates are cut to midnight, and cards is passed through as is.
                var result = morMamComp.MorMamGetWithAttendance(predicate.Cast<Entity.EmployeeSummaryInformation>(), startDate.Date, endDate.Date, cards);
                return AutoMapper.Mapper.Map<List<DTO.MorMamWithAttendance>, List<ClientDto.DtoMorMamWithAttendance>>(result);
            }
        }

        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired,
        global::ServiceShared.WcfCustomization.PersianTextRequired,
        global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true, EntityType = Enum.EntityTypeEnumeration.TotalForPersonnelWorkingHourAndMinute, ActionType = Enum.ActionTypeEnumeration.UpdateSingle, LogEverything = true)]
        public void MorMamBulkSaveManualIncreamentAndDecreament(ServicePredicateBuilder<ClientDto.DtoEmployee> predicate, int requested, DateTime registerDateTime, string babat
            , Enum.MorMamsSaveTypeEnumeration saveStrategy, bool onlyForNonExpiredEmployees)
        {
            CheckEmployeePredicateLimit(predicate);
            using (var context = DalnoroEntities.CreateNewInstance())
            using (var morMamComp = new EntComponent.MorMamComponent(context, GetSharedParameters()))
            {
                // Only registerDateTime is cut to its date part. requested, babat, saveStrategy
                // and onlyForNonExpiredEmployees are passed to the component unchanged.
                morMamComp.MorMamBulkSaveManualIncreamentAndDecreament(predicate.Cast<Entity.ViewEmployee>(), requested, registerDateTime.Date, babat, saveStrategy, onlyForNonExpiredEmployees);
            }
        }

        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired,
        global::ServiceShared.WcfCustomization.PersianTextRequired,
        global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true, EntityType = Enum.EntityTypeEnumeration.TotalForPersonnelWorkingHourAndMinute, ActionType = Enum.ActionTypeEnumeration.UpdateSingle, LogEverything = true)]
        public void MorMamSaveMazadMor(ServicePredicateBuilder<ClientDto.DtoEmployee> predicate)
        {
            // The null check comes before CheckEmployeePredicateLimit, so a missing selection is
            // reported as EmployeeSelectionRequired.
            if (predicate == null)
                throw ServiceExceptionWithInnerException.CreateFaultException(Enum.OperationResultStatus.EmployeeSelectionRequired);
            CheckEmployeePredicateLimit(predicate);
            using (var context = DalnoroEntities.CreateNewInstance())
            using (var morMamComp = new EntComponent.MorMamComponent(context, GetSharedParameters()))
            {
                morMamComp.MorMamSaveMazadMor(predicate.Cast<Entity.ViewEmployee>());
            }
        }

        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired,
        global::ServiceShared.WcfCustomization.PersianTextRequired,
        global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true, EntityType = Enum.EntityTypeEnumeration.TotalForPersonnelWorkingHourAndMinute, ActionType = Enum.ActionTypeEnumeration.GetSingle, LogEverything = true)]
        public List<ClientDto.DtoRemainKardexDisplyParamaters> MorMamEstehDayTime(ServicePredicateBuilder<ClientDto.DtoEmployee> predicate)
        {
            // This read takes a ViewEmployee-cast predicate. It makes no null check and no limit
            // check before casting.
            using (var context = DalnoroEntities.CreateNewInstance())
            using (var morMamComp = new EntComponent.MorMamComponent(context, GetSharedParameters()))
            {
                var list = morMamComp.MorMamEstehDayTime(predicate.Cast<Entity.ViewEmployee>());
                // Converts the component's RemainKardexDisplyParamaters list to client DTOs while
                // the context is still open.
                return AutoMapper.Mapper.Map<List<DTO.RemainKardexDisplyParamaters>, List<ClientDto.DtoRemainKardexDisplyParamaters>>(list);
            }
        }
        
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired,
        global::ServiceShared.WcfCustomization.PersianTextRequired,
        global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true, EntityType = Enum.EntityTypeEnumeration.TotalForPersonnelWorkingHourAndMinute, ActionType = Enum.ActionTypeEnumeration.UpdateSingle, LogEverything = true)]
        public int MorMamAddManualIncreament(ClientDto.DtoMorMamAddManualIncreament dtoMorMamAddManual)
        {
            // Maps the incoming client DTO to the business MorMamAddManualIncreament DTO and
            // returns the component's int result unchanged.
            using (var context = DalnoroEntities.CreateNewInstance())
            using (var morMamComp = new EntComponent.MorMamComponent(context, GetSharedParameters()))
            {
                return morMamComp.MorMamAddManualIncreament(AutoMapper.Mapper.Map<ClientDto.DtoMorMamAddManualIncreament, DTO.MorMamAddManualIncreament>(dtoMorMamAddManual));
            }
        }

        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired,
        global::ServiceShared.WcfCustomization.PersianTextRequired,
        global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true, EntityType = Enum.EntityTypeEnumeration.DataFile, ActionType = Enum.ActionTypeEnumeration.GetSingle, LogEverything = true)]
        public List<ClientDto.DtoAttendanceMonitoring> DataFileGetLastForGate(int n, List<int> gateIds)
        {
            // Passes n and gateIds straight to DataFileGetLast and builds the monitoring rows by
            // hand rather than with AutoMapper.
            using (var context = DalnoroEntities.CreateNewInstance())
            using (var dataFileComp = new EntComponent.DataFileComponent(context, GetSharedParameters()))
            {
                var result = dataFileComp.DataFileGetLast(n, gateIds);
                // ToList runs inside the using block, so every row is built before the context is
                // disposed.
                return result.Select(d => new ClientDto.DtoAttendanceMonitoring()
                {
                    dateTime = d.dateTime,
                    datetimeString = d.dateTime.ToPersian(),
                    deviceNo = d.gate.gateNo.ToString(),
                    deviceLastCommunicationDatetimeString = d.gate.lastCommunicationDateTime == null ? "" : d.gate.lastCommunicationDateTime.Value.ToPersian(),
                    deviceStatus = d.gate.status_equid,
                    employeeFullName = d.employeeFullName,
                    locationNameHierarchy = d.location == null ? "" : d.location.nameHierarchy,
                    locationType = d.location == null ? Enum.LocationTypeEnumeration.Unknown : Enum.Helper.Convert(d.location.locationType),
                    personelId = d.employee == null ? 0 : d.employee.personelId,
                    profileID = d.employee == null ? 0 : d.employee.profileID,
                    t = d.t,
                    tt = d.tt
                }).ToList();
            }
        }

        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired,
        global::ServiceShared.WcfCustomization.PersianTextRequired,
        global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true, EntityType = Enum.EntityTypeEnumeration.DataFile, ActionType = Enum.ActionTypeEnumeration.DeleteSingle, LogEverything = true)]
        public List<ClientDto.DtoDataFile> DataFileDeleteRecords(List<ClientDto.DtoDataFile> entities)
        {
            // A null list becomes an EntitiesCanNotBeNull fault. An empty list goes on to the
            // component.
            if (entities == null)
                throw ServiceExceptionWithInnerException.CreateFaultException(Enum.OperationResultStatus.EntitiesCanNotBeNull);
            // Every incoming DTO is stamped with the server's local DateTime.Now before mapping,
            // so any registrationDateTime sent by the client is replaced.
            entities.ForEach(e => e.registrationDateTime = DateTime.Now);
            using (var context = DalnoroEntities.CreateNewInstance())
            using (var dataFileComp = new EntComponent.DataFileComponent(context, GetSharedParameters()))
            {
                // The client DTOs are mapped to DataFile entities, passed to
                // DataFileDeleteRecords, and the entities it returns are mapped back to client
                // DTOs.
                return AutoMapper.Mapper.Map<List<Entity.DataFile>, List<ClientDto.DtoDataFile>>(
                            dataFileComp.DataFileDeleteRecords(
                                AutoMapper.Mapper.Map<List<ClientDto.DtoDataFile>, List<DataFile>>(entities)));
            }
        }
        
        [global::ServiceShared.WcfCustomization.ApplicationAndUserInformationRequired,
        global::ServiceShared.WcfCustomization.PersianTextRequired,
        global::ServiceShared.WcfCustomization.DoLogging(EnableLogging = true, EntityType = Enum.EntityTypeEnumeration.DataFile, ActionType = Enum.ActionTypeEnumeration.UpdateSingle, LogEverything = true)]
        public void DataFileSaveRecordsForApplications(List<ClientDto.DtoDataFile> entities)
        {
            // Same null-list fault as DataFileDeleteRecords.
            if (entities == null)
                throw ServiceExceptionWithInnerException.CreateFaultException(Enum.OperationResultStatus.EntitiesCanNotBeNull);
            // As in DataFileDeleteRecords, every record is stamped with the server's local time
            // before it is mapped.
            entities.ForEach(e => e.registrationDateTime = DateTime.Now);
            using (var context = DalnoroEntities.CreateNewInstance())
            using (var dataFileComp = new EntComponent.DataFileComponent(context, GetSharedParameters()))
            {
                // DataFileSaveRecords receives the mapped entities and the literal false as its
                // second argument.
                var result = dataFileComp.DataFileSaveRecords(AutoMapper.Mapper.Map<List<ClientDto.DtoDataFile>, List<Entity.DataFile>>(entities), false);
            }
        }
    }
}
