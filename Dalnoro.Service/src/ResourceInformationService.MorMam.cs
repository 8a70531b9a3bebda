/*
 * Service operations for Mor_Mam records: manual edits, bulk creation for employees matched by a
 * predicate, deletion, and filtered list and count queries. Each call opens its own
 * DalnoroEntities context and disposes it on return. Any components created in the same call share
 * that context. AutoMapper turns incoming DTOs into Mor_Mam entities and turns the component
 * results back into DTOs. Predicates built against DTO types are cast to the entity or view type
 * that the component queries. Dates reach the components as integers in YYYYMMDD form, produced by
 * Date.DateToIntYYYYMMDD.
 */
namespace Dalnoro.Service
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.ServiceModel;
    using global::AutoMapper;
    using Dalnoro.Business.Dalnoro.Dto;
    using Dalnoro.Business.Dalnoro.EntityComponents;
    using Dalnoro.Common;
    using Dalnoro.Common.Predicate;
    using Dalnoro.Data;
    using Dalnoro.SharedConcepts;
    using Dalnoro.SharedConcepts.Dto;
    using MD.PersianDateTime;
    using global::ServiceShared.WcfCustomization;
    using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

    #region Implementation of IResourceInformationService

    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        #region MorMam

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.ManualAttendanceDailyMorMam, EntityType = DalnoroDefinitions.EntityTypeEnumeration.MorMam)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoMor_Mam> MorMamAddManualIncreamentAndDecreamentList(List<DtoMor_Mam> entities)
        {
            // A null list is rejected as BadRequest. An empty list is passed on to the component.
            if (entities == null)
                throw HandleServiceException(DalnoroDefinitions.OperationResultStatus.BadRequest);
            // The flag is set on the caller's DTOs before mapping, so every mapped entity reaches
            // AddIncreamentAndDecreamentEntities already marked as redacted.
            entities.ForEach(e =>
            {
                e.IsRedacted = true;
            });
            using (DalnoroEntities context = new DalnoroEntities())
            using (var mmComponent = new MorMamComponent(context, GetSharedParameters()))
            {
                // The component's returned entities, not the input DTOs, are mapped back, so the
                // caller sees whatever the component produced.
                return Mapper.Map<List<Mor_Mam>, List<DtoMor_Mam>>(mmComponent.AddIncreamentAndDecreamentEntities(Mapper.Map<List<DtoMor_Mam>, List<Mor_Mam>>(entities)));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.ManualAttendanceDailyMorMam, EntityType = DalnoroDefinitions.EntityTypeEnumeration.MorMam)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoMorMamSaveResult MorMamAddBulkWithPredicate(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool checkAttendance = false)
        {
            // The predicate is checked before it is cast to the employee view below.
            predicate.NotNull();

            using (DalnoroEntities context = new DalnoroEntities())
            using (EmployeeComponent empComponent = new EmployeeComponent(context, GetSharedParameters()))
            using (MorMamComponent mmComponent = new MorMamComponent(context, GetSharedParameters()))
            using (DataFileComponent dfComponent = new DataFileComponent(context, GetSharedParameters()))
            {
                List<Mor_Mam> entities = new List<Mor_Mam>();
                // Casting retargets the employee DTO predicate to ViewEmployee, the type the
                // employee component queries for ids.
                ServicePredicateBuilder<ViewEmployee> viewEmployeesPredicate = predicate.Cast<ViewEmployee>();
                CommonFunctions.SetMinimumNumberOfProperties(viewEmployeesPredicate);
                // One Mor_Mam is built per id in this list. If no employee matches, AddBulk
                // receives an empty list.
                List<int> empId = empComponent.GetIdList(viewEmployeesPredicate);
                // This list stays empty unless checkAttendance is true. In that case DataFileList
                // in the result is an empty list rather than null.
                List<DataFile> _dtoDataFileList = new List<DataFile>();

                if (checkAttendance == true)
                {
                    // The data files for the matched employees are looked up over the same integer
                    // date range that is stored on the new records.
                    _dtoDataFileList = dfComponent.GetListWithoutAttendance(empId, Date.DateToIntYYYYMMDD(startDate), Date.DateToIntYYYYMMDD(endDate));
                    int foundRowIndex = empId.FindIndex(id => _dtoDataFileList.Find(a => a.E_EmployeeId == id) != null);
                }

                foreach (int id in empId)
                {
                    // Each date is stored twice: startDate as integer E_Date and DateTime
                    // E_BeginDate, and endDate as integer E_EndDate and DateTime E_EndEditDate.
                    Mor_Mam entity = new Mor_Mam();
                    entity.E_Id = id;
                    entity.E_Date = Date.DateToIntYYYYMMDD(startDate);
                    entity.E_BeginDate = startDate;
                    entity.E_EndDate = Date.DateToIntYYYYMMDD(endDate);
                    entity.E_EndEditDate = endDate;
                    entity.E_CardNumberEnum = (short)cardNumberEnum;
                    // Bulk records get an empty reason and a null mam value. Only the card number
                    // and dates come from the caller.
                    entity.RedactReason = string.Empty;
                    short? mamValue = null; entity.E_MamValue = mamValue;
                    // E_Hour is taken from the current PersianDateTime clock at the time of the
                    // call, not from startDate.
                    entity.E_Hour = PersianDateTime.Now.Hour;
                    entities.Add(entity);
                }

                // AddBulk splits the input into Processed and Unprocessed records, and both lists
                // are mapped back so the caller can see which employees were skipped.
                MorMamSaveResult result = mmComponent.AddBulk(entities);
                DtoMorMamSaveResult saveResult = new DtoMorMamSaveResult();
                saveResult.Processed = Mapper.Map<List<Mor_Mam>, List<DtoMor_Mam>>(result.Processed);
                saveResult.Unprocessed = Mapper.Map<List<Mor_Mam>, List<DtoMor_Mam>>(result.Unprocessed);
                saveResult.DataFileList = Mapper.Map<List<DataFile>, List<DtoDataFile>>(_dtoDataFileList);
                return saveResult;
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.MorMamRemove, EntityType = DalnoroDefinitions.EntityTypeEnumeration.MorMam)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoMorMamDeleteInIntervalResult MorMamDeleteInInterval(ServicePredicateBuilder<DtoEmployee> predicate, DateTime startDate, DateTime endDate, DalnoroDefinitions.CardNumberEnumeration cardNumberEnum, bool isStatisticsOnly)
        {
            predicate.NotNull();
            using (DalnoroEntities context = new DalnoroEntities())
            using (MorMamComponent component = new MorMamComponent(context, GetSharedParameters()))
            {
                // The employee predicate is cast to ViewEmployee, and both dates are converted to
                // integers. isStatisticsOnly is passed through unchanged to RemoveInInterval.
                MorMamDeleteInIntervalResult removeResult = component.RemoveInInterval(predicate.Cast<ViewEmployee>(), Date.DateToIntYYYYMMDD(startDate), Date.DateToIntYYYYMMDD(endDate), cardNumberEnum, isStatisticsOnly);
                DtoMorMamDeleteInIntervalResult dtoRemoveResult;
                dtoRemoveResult = new DtoMorMamDeleteInIntervalResult();
                // The three employee groups from the component are assigned as they are, without
                // AutoMapper.
                dtoRemoveResult.DtoEmployeesWithPermission = removeResult.EmployeesWithPermission;
                dtoRemoveResult.DtoEmployeesWithSalary = removeResult.EmployeesWithSalary;
                dtoRemoveResult.DtoEmployeesWithRedactedAttendance = removeResult.EmployeesWithRedactedAttendance;
                return dtoRemoveResult;
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.MorMamRemove, EntityType = DalnoroDefinitions.EntityTypeEnumeration.MorMam)]
        [ApplicationAndUserInformationRequired]
        public void MorMamDelete(long refNumber)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (MorMamComponent component = new MorMamComponent(context, GetSharedParameters()))
            {
                // The single reference number is wrapped in a list so that the range removal can
                // be reused. The affected row count is not returned to the caller.
                List<long> ids = new List<long>();
                ids.Add(refNumber);
                int affectedRowsCount = component.RemoveRange(ids);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.ListMorMam, EntityType = DalnoroDefinitions.EntityTypeEnumeration.MorMam)]
        public List<DtoMor_Mam> MorMamGetList(ServicePredicateBuilder<DtoMor_Mam> predicate)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (MorMamComponent component = new MorMamComponent(context, GetSharedParameters()))
            {
                // The DTO predicate is cast to Mor_Mam, and the matching entities are mapped back
                // to DTOs.
                return Mapper.Map<List<Mor_Mam>, List<DtoMor_Mam>>(component.GetList(predicate.Cast<Mor_Mam>()));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.ListMorMam, EntityType = DalnoroDefinitions.EntityTypeEnumeration.MorMam)]
        public int MorMamGetCount(ServicePredicateBuilder<DtoMor_Mam> predicate)
        {
            // A null predicate is rejected as BadRequest before any context is opened.
            if (predicate == null)
                throw HandleServiceException(DalnoroDefinitions.OperationResultStatus.BadRequest);
            using (DalnoroEntities context = new DalnoroEntities())
            using (MorMamComponent component = new MorMamComponent(context, GetSharedParameters()))
            {
                return component.GetCount(predicate.Cast<Mor_Mam>());
            }
        }

        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.ListMorMam, EntityType = DalnoroDefinitions.EntityTypeEnumeration.MorMam)]
        [ApplicationAndUserInformationRequired]
        public List<DtoMor_Mam> MorMamGetListForDailyMorMam(ServicePredicateBuilder<DtoMor_Mam> predicate)
        {
            // The daily query requires the caller's predicate to already constrain E_Date.
            // Otherwise it fails as BadRequest.
            if (predicate == null || predicate.GetByPropertyName("E_Date") == null)
                throw HandleServiceException(DalnoroDefinitions.OperationResultStatus.BadRequest);

            using (DalnoroEntities context = new DalnoroEntities())
            using (MorMamComponent component = new MorMamComponent(context, GetSharedParameters()))
            {
                // A not-null condition on E_Date is added to the caller's predicate object itself,
                // before it is cast to Mor_Mam. Only records with a date are listed.
                predicate.And(predicate.GetByPropertyName("E_Date").Ne((int?)null));
                return Mapper.Map<List<Mor_Mam>, List<DtoMor_Mam>>(component.GetList(predicate.Cast<Mor_Mam>()));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.ListMorMam, EntityType = DalnoroDefinitions.EntityTypeEnumeration.MorMam)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int MorMamGetCountForDailyMorMam(ServicePredicateBuilder<DtoMor_Mam> predicate)
        {
            if (predicate == null)
                throw HandleServiceException(DalnoroDefinitions.OperationResultStatus.BadRequest);

            using (DalnoroEntities context = new DalnoroEntities())
            using (MorMamComponent component = new MorMamComponent(context, GetSharedParameters()))
            {
                // The same E_Date not-null condition is added here, so this count is taken over
                // the same records as MorMamGetListForDailyMorMam.
                predicate.And(predicate.GetByPropertyName("E_Date").Ne((int?)null));
                return component.GetCount(predicate.Cast<Mor_Mam>());
            }
        }

        #endregion
    }

    #endregion
}
