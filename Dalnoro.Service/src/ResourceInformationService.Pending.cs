using System.Collections.Generic;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Activation;
using ServiceShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Data;
using Dalnoro.Business;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceShared;
using ServiceShared.WcfCustomization;
using AutoMapper;
using System.Linq;
using Dalnoro.Service.AutoMapper;
using System;
using Dalnoro.Business.Dalnoro;
using Dalnoro.Business.Dalnoro.Dto;
using MD.PersianDateTime;
using System.Linq.Expressions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using Dalnoro.SharedConcepts;
using System.Collections.Concurrent;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Reflection;
using Dalnoro.Business.Dalnoro.HelperAndUtilities;
using System.Data.Entity;

namespace Dalnoro.Service
{
    /// <summary>
    /// The operations of the pieces that are partly in that wait on what is out of the build (007
    /// components and DTOs still out, or names that stand nowhere); this piece stays out with its
    /// contract lines (IResourceInformationService.Pending.cs).
    /// </summary>
    public partial class ResourceInformationService
    {
        // from Dalnoro.ResourceInformation.Service.cs
        /// <summary>
        /// BranchAdd is the only operation here that forwards the caller's username and password,
        /// and it hands them unchanged to the branch component together with the mapped entity.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.ResourceInformationBranch)]
        [PersianTextRequired]
        public DtoBranch BranchAdd(DtoBranch entity, string username, string password)
        {
            // A null entity is rejected before validation and before any context is opened, so no
            // database work happens for an empty request.
            if (entity == null)
                throw HandleServiceException(OperationResultStatus.InsufficientInformation);
            // Validation runs before the context is created. An invalid model fails without
            // touching the data layer.
            ValidateModel(entity);

            // Each call builds its own context and component and disposes both before returning.
            // With the per-call instance mode, no state is carried between requests or shared
            // across concurrent calls.
            using (var context = new DalnoroEntities())
            {
                using (var component = new BranchComponent(context, GetSharedParameters()))
                {
                    // The DTO is mapped to an entity, then the component's return value is mapped
                    // back. The client therefore receives what the component produced, not the
                    // object it sent.
                    var result = Mapper.Map<Branch, DtoBranch>(component.BranchAdd(Mapper.Map<DtoBranch, Branch>(entity), username, password));
                    return result;
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.ResourceInformationBranch)]
        [PersianTextRequired]
        public DtoBranch BranchEdit(DtoBranch entity)
        {
            if (entity == null)
                throw HandleServiceException(OperationResultStatus.InsufficientInformation);
            ValidateModel(entity);

            using (var context = new DalnoroEntities())
            {
                using (var component = new BranchComponent(context, GetSharedParameters()))
                {
                    var result = Mapper.Map<Branch, DtoBranch>(component.BranchEdit(Mapper.Map<DtoBranch, Branch>(entity)));
                    return result;
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.ResourceInformationBranch)]
        [PersianTextRequired]
        public List<DtoBranch> BranchGetList(ServicePredicateBuilder<DtoBranch> predicate)
        {
            // A null predicate is refused rather than passed on, so a missing filter becomes an
            // InsufficientInformation error here.
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.InsufficientInformation);

            using (var context = new DalnoroEntities())
            {
                using (var component = new BranchComponent(context, GetSharedParameters()))
                {
                    // The predicate built against DtoBranch is cast to Branch so the component can
                    // filter entities. Its conditions must therefore use members that exist on
                    // both types.
                    var result = Mapper.Map<List<Branch>, List<DtoBranch>>(component.BranchGetList(predicate.Cast<Branch>()));
                    return result;
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.ResourceInformationBranch)]
        [PersianTextRequired]
        public int BranchGetCount(ServicePredicateBuilder<DtoBranch> predicate)
        {
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.InsufficientInformation);

            using (var context = new DalnoroEntities())
            {
                using (var component = new BranchComponent(context, GetSharedParameters()))
                {
                    // The count uses the same cast predicate as the list, so passing one filter to
                    // both keeps paging totals consistent with the returned rows.
                    var result = component.BranchGetCount(predicate.Cast<Branch>());
                    return result;
                }
            }
        }

        /// <summary>
        /// The title is looked up through the employee component, not the branch component. It is
        /// logged under the branch entity type.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.ResourceInformationBranch)]
        [ApplicationAndUserInformationRequired]
        public string GetEmployeeBranchTitle(long empNo)
        {
            using (var context = new DalnoroEntities())
            {
                using (var component = new EmployeeComponent(context, GetSharedParameters()))
                {
                    var result = component.GetEmployeeBranchTitle(empNo);
                    return result;
                }
            }
        }

        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.ResourceInformationGrade)]
        [ApplicationAndUserInformationRequired]
        public DtoGrade GradeAdd(DtoGrade entity)
        {
            // Unlike BranchAdd, no credentials are passed on when adding a grade.
            if (entity == null)
                throw HandleServiceException(OperationResultStatus.InsufficientInformation);
            ValidateModel(entity);

            using (var context = new DalnoroEntities())
            {
                using (var component = new GradeComponent(context, GetSharedParameters()))
                {
                    var result = Mapper.Map<Grade, DtoGrade>(component.GradeAdd(Mapper.Map<DtoGrade, Grade>(entity)));
                    return result;
                }
            }
        }

        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.ResourceInformationGrade)]
        [ApplicationAndUserInformationRequired]
        public DtoGrade GradeEdit(DtoGrade entity)
        {
            if (entity == null)
                throw HandleServiceException(OperationResultStatus.InsufficientInformation);
            ValidateModel(entity);

            using (var context = new DalnoroEntities())
            {
                using (var component = new GradeComponent(context, GetSharedParameters()))
                {
                    var result = Mapper.Map<Grade, DtoGrade>(component.GradeEdit(Mapper.Map<DtoGrade, Grade>(entity)));
                    return result;
                }
            }
        }

        // from ResourceInformationService.LogEmployeeForEditInfo.cs
        /// <summary>
        /// Each operation opens its own entity context and employee component and disposes both
        /// before returning, so no tracked entities or connections outlive a single call and one
        /// operation's failure cannot leave state for the next.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select
            , EntityType = EntityTypeEnumeration.EmployeeFile)]
        public DtoEmployeeFileInfo EmployeeFileGetEmployeeFile(string fileName)
        {
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                var employeeFile = employeeBusiness.EmployeeFileGetEmployeeFile(fileName);
                // An unknown file name gives a null reply to the client rather than a fault, so
                // callers must test for null.
                if (employeeFile == null)
                    return null;
                // Only the content and extension are copied into the transfer object; no other
                // field of the stored file is returned.
                var result = new DtoEmployeeFileInfo();
                result.FileContent = employeeFile.FileContent;
                result.FileExtension = employeeFile.FileExtension;
                return result;
            }
        }

        /// <summary>
        /// This operation is logged as a Select even though it sends mail, because its DoLogging
        /// attribute names that action type.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select
            , EntityType = EntityTypeEnumeration.EmployeeFile)]
        public void EmployeeFileSendFileByEmail(string fileName, string messageSubject, string messageBody)
        {
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                // Subject and body are passed through unchanged; any check on the address or the
                // file is left to the employee component.
                employeeBusiness.EmployeeFileSendFileByEmail(fileName, messageSubject, messageBody);
            }
        }

        /// <summary>
        /// Deletion is logged with the Delete action type against the EmployeeFile entity, which
        /// sets it apart from the read operations in the audit trail.
        /// </summary>
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete
            , EntityType = EntityTypeEnumeration.EmployeeFile)]
        public void EmployeeDeleteFile(string fileName)
        {
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                employeeBusiness.EmployeeDeleteFile(fileName);
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select
            , EntityType = EntityTypeEnumeration.LogEmployee)]
        public List<DtoEmployeeStatistics> EmployeeGetStatistics(EmployeeStatisticsFieldEnumeration field, System.DateTime date)
        {
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                // The client sends a Gregorian DateTime, but the business layer is queried with
                // the value returned by ConvertDateToShamsi, so every date-taking operation here
                // must convert before the call and never pass the raw date through.
                return AutoMapperProvider.MapperProvider.Map<List<Dalnoro.Business.Dalnoro.Dto.EmployeeStatisticsResult>, List<DtoEmployeeStatistics>>
                    (employeeBusiness.EmployeeGetStatistics(field,ConvertDateToShamsi(date)));
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select
            , EntityType = EntityTypeEnumeration.LogEmployee)]
        public List<DtoLogEmployeeSummaryInformation> EmployeeGetListForEmployeeInSection(System.DateTime date, List<int> sectionNumbers)
        {
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                // The list of section numbers goes to the business layer unchanged; how an empty
                // or null list is handled is decided there.
                List<ViewLogEmployeeSummaryInformation> dataList = employeeBusiness.EmployeeGetListForEmployeeInSection(ConvertDateToShamsi(date), sectionNumbers);
                return AutoMapperProvider.MapperProvider.Map<List<ViewLogEmployeeSummaryInformation>, List<DtoLogEmployeeSummaryInformation>>(dataList);
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select
            , EntityType = EntityTypeEnumeration.LogEmployee)]
        public List<DtoLogEmployeeSummaryInformation> EmployeeGetListForEmployment(System.DateTime date)
        {
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                // This returns who is employed on the converted date and uses the same
                // summary-view-to-DTO map as the section query above.
                List<ViewLogEmployeeSummaryInformation> dataList = employeeBusiness.EmployeeGetListForEmployment(ConvertDateToShamsi(date));
                return AutoMapperProvider.MapperProvider.Map<List<ViewLogEmployeeSummaryInformation>, List<DtoLogEmployeeSummaryInformation>>(dataList);
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select
            , EntityType = EntityTypeEnumeration.LogEmployee)]
        public List<Dalnoro.SharedConcepts.Dto.DtoIsCutPersonelInfo> EmployeeGetListForNotEmployeeInInterval(ServicePredicateBuilder<Dalnoro.SharedConcepts.Dto.DtoEmployee> predicate, System.DateTime startDate, System.DateTime endDate)
        {
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                // The predicate is written by the client against DtoEmployee and is recast to
                // ViewEmployee before it reaches the business layer, so any property the client
                // filters on must exist under the same name on the data view.
                List<Dalnoro.Framework.BusinessBase.Dalnoro.Dto.IsCutPersonelInfo> dataList = employeeBusiness.EmployeeGetListForNotEmployeeInInterval(predicate.Cast<Dalnoro.Data.ViewEmployee>(),
                    ConvertDateToShamsi(startDate), ConvertDateToShamsi(endDate));
                return AutoMapperProvider.MapperProvider.Map<List<Dalnoro.Framework.BusinessBase.Dalnoro.Dto.IsCutPersonelInfo>,
                    List<Dalnoro.SharedConcepts.Dto.DtoIsCutPersonelInfo>>(dataList);
            }
        }

        /// <summary>
        /// The attribute order differs here and in the employment history operation, but the same
        /// three attributes are applied as on every other operation.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, EntityType = EntityTypeEnumeration.LogEmployee, ActionType = ActionTypeEnumeration.Select)]
        public List<DtoIsCutPersonelInfo> EmployeeGetListForNotEmployeeInDate(ServicePredicateBuilder<DtoEmployee> predicate, System.DateTime date)
        {
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                // This is the single-date form of the interval query above, returning staff not
                // employed on that day.
                List<Dalnoro.Framework.BusinessBase.Dalnoro.Dto.IsCutPersonelInfo> dataList = employeeBusiness.EmployeeGetListForNotEmployeeInDate(predicate.Cast<Dalnoro.Data.ViewEmployee>(),
                    ConvertDateToShamsi(date));
                return AutoMapperProvider.MapperProvider.Map<List<Dalnoro.Framework.BusinessBase.Dalnoro.Dto.IsCutPersonelInfo>,
                    List<DtoIsCutPersonelInfo>>(dataList);
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select
            , EntityType = EntityTypeEnumeration.LogEmployee)]
        public List<DtoViewLogEmployee> EmployeeGetListForLogEmployee(ServicePredicateBuilder<DtoViewLogEmployee> predicate)
        {
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                // The same predicate recasting applies here, from DtoViewLogEmployee to
                // ViewLogEmployee, so the two types must keep matching member names for the filter
                // to translate.
                List<ViewLogEmployee> resultList = employeeBusiness.EmployeeGetListForLogEmployee(predicate.Cast<ViewLogEmployee>());
                return AutoMapperProvider.MapperProvider.Map<List<ViewLogEmployee>, List<DtoViewLogEmployee>>(resultList);
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select
            , EntityType = EntityTypeEnumeration.LogEmployee)]
        public List<DtoViewLogEmployee> EmployeeGetListForLogEmployeeAtDate(System.DateTime date, ServicePredicateBuilder<DtoViewLogEmployee> predicate)
        {
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                List<ViewLogEmployee> resultList = employeeBusiness.EmployeeGetListForLogEmployeeAtDate(ConvertDateToShamsi(date), predicate.Cast<ViewLogEmployee>());
                return AutoMapperProvider.MapperProvider.Map<List<ViewLogEmployee>, List<DtoViewLogEmployee>>(resultList);
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select
            , EntityType = EntityTypeEnumeration.LogEmployee)]
        public List<DtoLogEmployeeSummaryInformation> EmployeeGetListForLogEmployeeSummaryInformationAtDate(System.DateTime date,
            ServicePredicateBuilder<DtoLogEmployeeSummaryInformation> predicate)
        {
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                List<ViewLogEmployeeSummaryInformation> resultList = employeeBusiness.EmployeeGetListForLogEmployeeSummaryInformationAtDate(ConvertDateToShamsi(date),
                    predicate.Cast<ViewLogEmployeeSummaryInformation>());
                return AutoMapperProvider.MapperProvider.Map<List<ViewLogEmployeeSummaryInformation>, List<DtoLogEmployeeSummaryInformation>>(resultList);
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select
            , EntityType = EntityTypeEnumeration.LogEmployee)]
        public List<DtoLogEmployeeSummaryInformation> EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate(System.DateTime date,
            ServicePredicateBuilder<DtoViewLogEmployee> predicate)
        {
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                // Unlike the summary query above, this predicate is built against the full
                // DtoViewLogEmployee and recast to ViewLogEmployee, while the result is still the
                // summary view; that is what separates the "WithFullPredicate" operation.
                List<ViewLogEmployeeSummaryInformation> resultList = employeeBusiness.EmployeeGetListForLogEmployeeSummaryInformationWithFullPredicateAtDate(ConvertDateToShamsi(date),
                    predicate.Cast<ViewLogEmployee>());
                return AutoMapperProvider.MapperProvider.Map<List<ViewLogEmployeeSummaryInformation>, List<DtoLogEmployeeSummaryInformation>>(resultList);
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Select
            , EntityType = EntityTypeEnumeration.LogEmployee)]
        public List<DtoEmploymentHistory> EmployeeGetEmploymentHistory(int employeeNumber)
        {
            // The context is typed here as DalnoroEntities, which is the type the resolver returns in
            // the other operations as well.
            using (DalnoroEntities context = new DalnoroEntities())
            using (EmployeeComponent businessInstance = new EmployeeComponent(context, GetSharedParameters()))
            {
                List<Dalnoro.Framework.BusinessBase.Dalnoro.Dto.EmploymentHistory> resultList = businessInstance.EmployeeGetEmploymentHistory(employeeNumber);
                return AutoMapperProvider.MapperProvider.Map<List<Dalnoro.Framework.BusinessBase.Dalnoro.Dto.EmploymentHistory>, List<DtoEmploymentHistory>>(resultList);
            }
        }

        // from ResourceInformationService.cs
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Service)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoService> ServiceGetList(ServicePredicateBuilder<DtoService> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterNotAcceptable);
            }

            using (var entities = new DalnoroEntities())
            using (var serviceComponent = new ServiceComponent(entities, GetSharedParameters()))
            {
                // Same recast-and-map pattern as the position list, using Service and DtoService.
                return AutoMapperProvider.MapperProvider.Map<List<Service>, List<DtoService>>(serviceComponent.GetList(predicate.Cast<Service>()));
            }
        }

        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Service)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoServiceSummaryInformation> ServiceGetSummaryInformationList(ServicePredicateBuilder<DtoService> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterNotAcceptable);
            }

            using (var entities = new DalnoroEntities())
            using (var serviceComponent = new ServiceComponent(entities, GetSharedParameters()))
            {
                // Like the position summaries, this runs the full Service query and narrows only
                // in the mapping.
                return AutoMapperProvider.MapperProvider.Map<List<Service>, List<DtoServiceSummaryInformation>>(serviceComponent.GetList(predicate.Cast<Service>()));
            }
        }

        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Service)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int ServiceGetCount(ServicePredicateBuilder<DtoService> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterNotAcceptable);
            }

            using (var entities = new DalnoroEntities())
            using (var serviceComponent = new ServiceComponent(entities, GetSharedParameters()))
            {
                // Counts with the same recast predicate as ServiceGetList, so paging totals agree
                // with the list.
                return serviceComponent.GetItemsCounts(predicate.Cast<Service>());
            }
        }

        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Add,
            EntityType = EntityTypeEnumeration.Service)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoService ServiceAdd(DtoService entity)
        {
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterNotAcceptable);
            }

            // The null check comes first so a null entity gets the specific status value before
            // general validation runs.
            Validate.TypeAndNotNull(entity);

            using (var entities = new DalnoroEntities())
            using (var serviceComponent = new ServiceComponent(entities, GetSharedParameters()))
            {
                // The returned DTO comes from the component's result, so values set while adding
                // are sent back to the caller.
                return AutoMapperProvider.MapperProvider.Map<Service, DtoService>(serviceComponent.Add(AutoMapperProvider.MapperProvider.Map<DtoService, Service>(entity)));
            }
        }

        [PersianTextRequired]
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Edit,
            EntityType = EntityTypeEnumeration.Service)]
        [ApplicationAndUserInformationRequired]
        public DtoService ServiceEdit(DtoService entity)
        {
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.NullParameterNotAcceptable);
            }

            Validate.TypeAndNotNull(entity);

            using (var entities = new DalnoroEntities())
            using (var serviceComponent = new ServiceComponent(entities, GetSharedParameters()))
            {
                // The caller gets the component's edited entity mapped back, not its own input.
                return AutoMapperProvider.MapperProvider.Map<Service, DtoService>(serviceComponent.Edit(AutoMapperProvider.MapperProvider.Map<DtoService, Service>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Delete,
            EntityType = EntityTypeEnumeration.Service)]
        [PersianTextRequired]
        public void ServiceDelete(int serviceNumber)
        {
            using (var entities = new DalnoroEntities())
            using (var serviceComponent = new ServiceComponent(entities, GetSharedParameters()))
            {
                // The number is an int, so there is nothing to null-check. Handling of a number
                // that matches no row is left to ServiceComponent.
                serviceComponent.DeleteByNumber(serviceNumber);
            }
        }

        // from ResourceInformationService.GroupIds.cs
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoGroupSummaryInformation> GroupSummaryInformationGetList(ServicePredicateBuilder<DtoGroup> predicate)
        {
            // A null predicate is refused as a fault rather than read as "all groups".
            if (predicate == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            // The context and component last only for this call; the list is fully mapped before
            // they are disposed.
            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {

                //تبدیل لیست وحدت به لیست دی تی او <- لیست موجودیت های وحدت
                var entities = AutoMapperProvider.MapperProvider
                    //تبدیل موجودیت به دی تی او
                    .Map<List<Group>, List<DtoGroupSummaryInformation>>(component.GetList(predicate.Cast<Group>()));

                return entities;
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int GroupGetCount(ServicePredicateBuilder<DtoGroup> predicate)
        {
            if (predicate == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                // The count uses the same predicate cast as the list calls, so count and list
                // match for one filter.
                return component.GetCount(predicate.Cast<Group>());
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<short> GroupGetListForGroupNumber(ServicePredicateBuilder<DtoGroup> predicate)
        {
            if (predicate == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            // ایجاد یک پریدیکیت که حتما هم گروه مورد نظر و هم گروه هایی که برای 
            //جابجایی ناوگان در آنها برنامه ریخته می شود ، در نتیجه کوئری وجود داشته باشند
            predicate.PairWith(gp => gp.Type == GroupDefinition.ShiftToFleet)
            .Or()
            .PairWith(gp => gp.Type == GroupDefinition.ProductionReview)
            .Or()
            .PairWith(gp => gp.Type == GroupDefinition.ProductionPlanning)
            .Or()
            .PairWith(gp => gp.Type == GroupDefinition.ProductionOperations);

            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                var result = component.GetListForGroupNumber(predicate.Cast<Group>());

                return result;
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoGroup GroupAdd(DtoGroup entity)
        {
            if (entity == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            // Checked before a context is opened, so invalid input never reaches the data layer.
            entity.ValidateProperties();

            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                // Maps the DTO to an entity, adds it, and maps the stored entity back so the
                // caller sees the values as saved.
                return AutoMapperProvider.MapperProvider.Map<Group, DtoGroup>(component.Add(AutoMapperProvider.MapperProvider.Map<DtoGroup, Group>(entity)));

            }
        }//DtoGroup GroupAdd()

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoGroup GroupEdit(DtoGroup entity)
        {
            if (entity == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            entity.ValidateProperties();

            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                // Same round trip as GroupAdd, but through Edit.
                return AutoMapperProvider.MapperProvider.Map<Group, DtoGroup>(component.Edit(AutoMapperProvider.MapperProvider.Map<DtoGroup, Group>(entity)));
            }
        }//DtoGroup GroupEdit()

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Group)]
        public void GroupDelete(short groupNumber)
        {
            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                // A delete with no null check; groupNumber is a value type and is handed straight
                // to the component.
                component.Delete(groupNumber);
            }
        }//void GroupDelete()

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoGroupCycleProgram GroupEditCycleProgram(DtoGroupCycleProgram entity)
        {
            if (entity == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            // The mapped entity is changed further below, so the shift slots sent by the client
            // win over anything the mapper set.
            var entityGroup = AutoMapperProvider.MapperProvider.Map<DtoGroupCycleProgram, Group>(entity);

            #region Copy the values of list to entity group shift
            // Slots are only overwritten when ids were sent; a null or empty ShiftsIds leaves
            // whatever the mapper put on entityGroup.
            if (CollectionHelper.IsCollectionNotNullOrEmpty(entity.ShiftsIds))
            {
                //در واقع ما شماره شیفت را داشتیم در سرویس گیرنده و اینجا فقط ان را در 
                //در اینجا فقط همان منقدار جایگزین لیست میکنیم
                var entityGroupShiftPropertiesInfo = typeof(Group);

                int count = 1;
                // Copies at most 16 slots, Sh1..Sh16, and never more than ShiftsIds holds; e.g. 5
                // ids fill Sh1..Sh5 and leave Sh6..Sh16 as mapped. ShiftsIds[count - 1] fills
                // property Sh{count}, so list order is cycle order.
                while (count <= 16 && count <= entity.ShiftsIds.Count)
                {
                    var matchedPropertyInfo = entityGroupShiftPropertiesInfo.GetProperty("Sh" + count.ToString());

                    // A slot name that Group does not declare is skipped quietly, so the id at
                    // that position is dropped without an error.
                    if (matchedPropertyInfo != null)
                        matchedPropertyInfo.SetValue(entityGroup, entity.ShiftsIds[count - 1]);

                    count += 1;
                }
            }
            #endregion

            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                var groups = new List<Group>();
                // Edit returns one group; it is wrapped in a list only to reuse the shared
                // converter, so the result is that group's cycle program or null if the converter
                // returns nothing.
                groups.Add(component.Edit(entityGroup));

                return ConvertGroupsToCyclePrograms(groups)
                    .FirstOrDefault(); //single record would be fetched
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoGroupCycleProgram> GroupGetListForCycleProgram(ServicePredicateBuilder<DtoGroup> predicate)
        {
            if (predicate == null)
                throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid);

            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                return ConvertGroupsToCyclePrograms(component.GetList(predicate.Cast<Group>()));
            }
        }

        private static List<DtoGroupCycleProgram> ConvertGroupsToCyclePrograms(List<Group> groups)
        {
            var entities = new List<DtoGroupCycleProgram>();

            // Null or empty input gives an empty list, never null.
            if (CollectionHelper.IsCollectionNullOrEmpty(groups))
                return entities;

            foreach (var gp in groups)
            {
                var dto = AutoMapperProvider.MapperProvider.Map<Group, DtoGroupCycleProgram>(gp);

                // Every converted item carries the same employer details from StaticValues.
                dto.EmployerDetails = StaticValues.Employer;

                // A group without ShiftsNumber is still returned, with no shift ids added to it.
                if (gp.ShiftsNumber.HasValue)
                {
                    var groupTypeInfo = typeof(Group);

                    // Reads exactly ShiftsNumber slots, Sh1..Sh{ShiftsNumber}, in order; a group
                    // with ShiftsNumber 3 yields ShiftsIds of Sh1, Sh2, Sh3, and slots past that
                    // count are ignored even if set.
                    for (int count = 1; count <= gp.ShiftsNumber.Value; count++)
                    {
                        var matchedPropertyInfo = groupTypeInfo.GetProperty("Sh" + count.ToString());
                        // A slot name that Group does not declare is read as null and so fails the
                        // same way as an empty slot.
                        var shiftNumber = (short?)(matchedPropertyInfo == null ? null : matchedPropertyInfo.GetValue(gp, null));

                        // Every slot within ShiftsNumber must hold a shift; one empty slot fails
                        // the whole call, not just this group, and the fault names the group
                        // number.
                        if (!shiftNumber.HasValue)
                            throw new FaultException<OperationResultStatus>(OperationResultStatus.AmountsAreNotValid,
                                string.Format(ServiceMessages.ShiftOfGroupIsNotDefined, gp.GroupNumber));

                        dto.ShiftsIds.Add(shiftNumber.Value);
                    } // records for
                }

                entities.Add(dto);
            }

            return entities;
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Fetch, EntityType = EntityTypeEnumeration.Group)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoWorkDataGroupWorkProgram GrpShiftGetGroupWorkProgram(short groupNumber, List<DtoDateInterval> intervals)
        {
            // No null check on intervals; it goes to GetWorkProgram as given.
            using (var context = new DalnoroEntities())
            using (var component = new GroupComponent(context, GetSharedParameters()))
            {
                // The work program is built by the component for the given date ranges and only
                // mapped to its DTO here.
                return AutoMapperProvider.MapperProvider.Map<WorkDataGroupWorkProgram, DtoWorkDataGroupWorkProgram>(component.GetWorkProgram(groupNumber, intervals));
            }
        }

        // from ResourceInformationService.HospitalProductivity.cs
        /// <summary>
        /// Returns the stored status of one Persian calendar day for the given branches.
        /// </summary>
        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.Calendar)]
        [ApplicationAndUserInformationRequiredAttribute]
        public DayStatusCalenEnumeration CalendarGetDayStatus(List<int> branchCodes, int persianYear, int persianMonth, int persianDay)
        {
            PersianDateTime date;
            // Invalid year, month or day parts fail here, before any database context is opened.
            DtoConvertedHelper.CheckAndCreatePersianDateTime(out date, persianYear, persianMonth, persianDay);
            // The component is built on this context, so the nested usings dispose the component
            // first and the context after it.
            using (var dBContext = new DalnoroEntities())
            using (var calendarComponent = new CalendarComponent(dBContext, GetSharedParameters()))
            {
                // The range starts and ends on the same date, so only that one day is read. With
                // several branch codes only the first returned entry decides the status, and the
                // rest are ignored.
                var dateFilter = calendarComponent.RetrieveStandardFormat(branchCodes, date, date).FirstOrDefault();

                if (dateFilter != null)
                {
                    return dateFilter.GetDayType();
                }
                else
                {
                    // A day with no calendar entry for these branches gives NotSet rather than an
                    // exception, so callers must handle NotSet as a normal result.
                    return DayStatusCalenEnumeration.NotSet;
                }
            }
        }

        /// <summary>
        /// Saves a batch of calendar entries and returns them as the component gives them back
        /// after the edit, mapped to DTOs again.
        /// </summary>
        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.Calendar)]
        [ApplicationAndUserInformationRequiredAttribute]
        public List<DtoCalendarStandardFormat> CalendarEdit(List<DtoCalendarStandardFormat> allCalendarEntries)
        {
            using (var dBContext = new DalnoroEntities())
            using (var calendarComponent = new CalendarComponent(dBContext, GetSharedParameters()))
            {
                // DTOs are mapped to entities for the component, and the result is mapped back, so
                // both AutoMapper maps must exist for this pair of types.
                return AutoMapperProvider.MapperProvider.Map<List<DtoCalendarStandardFormat>>(calendarComponent.BulkEdit(AutoMapperProvider.MapperProvider.Map<List<DtoCalendarStandardFormat>, List<CalendarStandardFormat>>(allCalendarEntries)));
            }
        }

        /// <summary>
        /// Sets one day's status for the given items. How the items are read depends on updateType,
        /// which is passed through unchanged.
        /// </summary>
        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.Calendar)]
        [ApplicationAndUserInformationRequiredAttribute]
        public void CalendarChangeStatusOfSpecificDay(List<int> updateableItems, DateTime date, DayStatusEmployeeWorkProgramEnumeration dayStatus, UpdateCalenTypeEnumeration updateType)
        {
            using (var dBContext = new DalnoroEntities())
            using (var calendarComponent = new CalendarComponent(dBContext, GetSharedParameters()))
            {
                // The incoming DateTime is turned into a Persian date here, because the component
                // works only with Persian dates.
                calendarComponent.ChangeTypeOfSpecificDay(updateableItems, date.ToPersian(), dayStatus, updateType);
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public List<DtoHospitalProductivity> HospitalProductivityBulkEdit(List<DtoHospitalProductivity> allEntities)
        {
            // Null input is rejected before a database context is created, so a bad call never
            // opens a connection.
            if (allEntities == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = new HospitalProductivityComponent(dBContext, GetSharedParameters()))
            {
                // Mapped to entities, edited as one batch, then mapped back so the caller sees the
                // values as they are after the edit.
                return AutoMapperProvider.MapperProvider.Map<List<DtoHospitalProductivity>>(hospitalProductivityComponent.BulkEdit(AutoMapperProvider.MapperProvider.Map<List<HospitalProductivity>>(allEntities)));
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [PersianTextRequiredAttribute]
        [ApplicationAndUserInformationRequiredAttribute]
        public DtoHospitalProductivity HospitalProductivityEdit(DtoHospitalProductivity entity)
        {
            // Null input is rejected before any database work starts.
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = new HospitalProductivityComponent(dBContext, GetSharedParameters()))
            {
                // Returns the edited record as the component returns it, which can differ from the
                // input.
                return AutoMapperProvider.MapperProvider.Map<DtoHospitalProductivity>(hospitalProductivityComponent.Edit(AutoMapperProvider.MapperProvider.Map<HospitalProductivity>(entity)));
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public List<DtoHospitalProductivitySummaryInformation> HospitalProductivitySummaryInformationGetList(ServicePredicateBuilder<DtoHospitalProductivity> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            // The predicate is validated before the context is opened, so a bad predicate costs no
            // database round trip.
            predicate.Validate();

            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = new HospitalProductivityComponent(dBContext, GetSharedParameters()))
            {
                // Runs the same query as HospitalProductivityGetList but maps each record to the
                // summary DTO instead of the full one.
                return AutoMapperProvider.MapperProvider.Map<List<DtoHospitalProductivitySummaryInformation>>(hospitalProductivityComponent.SearchHospitalProductivity(predicate.Cast<HospitalProductivity>()));
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public int HospitalProductivityGetCount(ServicePredicateBuilder<DtoHospitalProductivity> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = new HospitalProductivityComponent(dBContext, GetSharedParameters()))
            {
                    // Uses the same cast predicate as the list methods, so the count covers the
                    // same filtered records.
                    return hospitalProductivityComponent.RetrieveCount(predicate.Cast<HospitalProductivity>());
                }
        }

        /// <summary>
        /// Works out productivity for one Persian year across all branches.
        /// </summary>
        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public List<DtoYearlyHospitalProductivity> HospitalProductvityCaculateYearProductvity(int yearPersian)
        {
            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = new HospitalProductivityComponent(dBContext, GetSharedParameters()))
            {
                // Uses the overload without a branch code, so the result is not limited to any
                // branch.
                return AutoMapperProvider.MapperProvider.Map<List<DtoYearlyHospitalProductivity>>(hospitalProductivityComponent.CaculateYearProductvty(yearPersian));
            }
        }

        /// <summary>
        /// Works out productivity for one Persian year, limited to a single branch.
        /// </summary>
        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.HospitalProductivity)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public List<DtoYearlyHospitalProductivity> HospitalProductvityCaculateYearProductvityForBranch(int yearPersian, int branchCode)
        {
            using (var dBContext = new DalnoroEntities())
            using (var hospitalProductivityComponent = new HospitalProductivityComponent(dBContext, GetSharedParameters()))
            {
                // The branch code is passed straight to the component, which applies the branch
                // limit.
                return AutoMapperProvider.MapperProvider.Map<List<DtoYearlyHospitalProductivity>>(hospitalProductivityComponent.CaculateYearProductvty(yearPersian, branchCode));
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.CreateNew, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public DtoSampleStandardFormat SampleAdd(DtoSampleStandardFormat entity)
        {
            // Null input is rejected before a database context is created.
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var sampleComponent = new SampleComponent(dBContext, GetSharedParameters()))
            {
                // Returns the sample as stored by the component, converted back, so values set
                // during the add show up in the reply.
                return ConvertSampleToDto(sampleComponent.Add(ConvertDtoToSample(entity)));
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Modify, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public DtoSampleStandardFormat SampleEdit(DtoSampleStandardFormat entity)
        {
            // Null input is rejected before any database work starts.
            if (entity == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var sampleComponent = new SampleComponent(dBContext, GetSharedParameters()))
            {
                // Converted with the same helpers as SampleAdd, so the add and edit replies have
                // the same shape.
                return ConvertSampleToDto(sampleComponent.Edit(ConvertDtoToSample(entity)));
            }
        }

        [DoLoggingAttribute(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Retrieve, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequiredAttribute]
        public List<DtoSampleStandardFormat> SampleGetList(ServicePredicateBuilder<DtoSample> predicate)
        {
            if (predicate == null)
            {
                throw HandleServiceException(OperationResultStatus.InputNullArgument);
            }

            using (var dBContext = new DalnoroEntities())
            using (var sampleComponent = new SampleComponent(dBContext, GetSharedParameters()))
            {
                // Samples use the ConvertSamplesToDtos helper instead of AutoMapper, so any change
                // to the sample shape has to be made in those helpers as well.
                return ConvertSamplesToDtos(sampleComponent.SearchSample(predicate.Cast<Sample>()));
            }
        }

        // from ResourceInformationService.Locations.cs
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Search, EntityType = EntityTypeEnumeration.EZReason)]
        [PersianTextRequired()]
        [ApplicationAndUserInformationRequired()]
        public int EzReasonGetCount(ServicePredicateBuilder<DtoEzReason> predicate)
        {
            // A null predicate is rejected with a known error before any database context is
            // opened.
            if (predicate == null)
                throw new DalnoroKnownException(OperationResultStatus.ParameterIsNull);
            // The context and the component are both disposed when the count returns, and the
            // context is disposed last. The predicate is converted from the DTO type to the entity
            // type so the count runs against the EzReason entity.
            using (var context = new DalnoroEntities())
            using (var dalnoroComponent = new OversComponent(context, GetSharedParameters()))
                return dalnoroComponent.EzReasonGetCount(predicate.Cast<EzReason>());
        }

        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public List<DtoWorkflowAction> GetAction(WorkflowActionFilter filter, List<ActionSort> sorts)
        {
            using (var context = new DalnoroEntities())
            using (var workflow = new WorkflowActionComponent(context, GetSharedParameters()))
            {
                // The filter is set before any sorts are added. The page setting means all
                // matching actions are returned, not a single page.
                var paging = new PagingData<WorkflowActionFilter, WorkflowActionSortEnumeration>();
                paging.SetFilter(filter);
                paging.CurrentPageInfo = CurrentPageInfo.AllPageForExcelDataExport;

                // With a null or empty sort list, no sort entries are added and the list is
                // returned with the component's own ordering.
                if (sorts.IsCollectionNotNullOrEmpty())
                {

                    paging.CurrentPageInfo = CurrentPageInfo.AllPageForExcelDataExport;
                    foreach (ActionSort item in sorts)
                    {
                        // Each incoming sort is copied into a new entry with its column name and
                        // order type, and entries are added in the caller's order, so the first
                        // item is the primary sort key.
                        var sort = new SortInfo<WorkflowActionSortEnumeration>();
                        sort.ColumnName = item.ColumnName;
                        sort.OrderByType = item.OrderByType;
                        paging.Sorts.Add(sort);
                    }
                }

                return workflow.SelectList(paging);
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public void ServOpinionsSave(DtoServOpinion entity)
        {
            // The DTO is mapped to the ServOpinion entity before saving. This component is built
            // from the repository factory rather than a context opened in this method, so nothing
            // here is disposed.
            SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), GetSharedParameters()).ServOpinionsSave(Mapper.Map<ServOpinion>(entity));
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Search, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public List<DtoSurveyServ> SurveyServGetList(bool isActive)
        {
            var parameters = GetSharedParameters();
            using (var contex = new DalnoroEntities())
            using (var component = new AccountComponent(contex, parameters))
            {
                // Looks up the calling user by the id in the shared parameters, so the survey list
                // below can be limited to that user's access level.
                var predicateUser = PredicateBuilder.GetInstance<User>();
                predicateUser.CriteriaBuilder.And(p => p.UserId == parameters.UserId);
                var user = component.UserExtendedInformationSelectList(predicateUser).FirstOrDefault();
                // A caller with no matching user record, or one whose authorized level is null,
                // gets a null level here, and that null is passed on to the filter below.
                int? val = user == null ? null : user.UserLevelIdAuthorized;

                var survay = SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), parameters);
                var filter = new SurveyServFilter();
                filter.SetIsActive(isActive);
                // The level is widened from int to long for the filter. A null level stays null
                // rather than becoming zero, so the filter is left to decide what a missing level
                // means.
                filter.SetLevelUser(val.HasValue ? (long?)val.Value : null);

                // The survey list is fetched as one full page under the export page setting, with
                // the default survey sort, so callers get every matching row rather than one page.
                var paging = BuildFilteredSortedPagingData<SurveyServFilter, SurveyServSortEnumeration>(filter, new SurveyServSort(), CurrentPageInfo.AllPageForExcelDataExport);
                return survay.SelectList(paging).ToList();
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Search, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public List<DtoSurveyServStatistics> SurveyStatisticsServGetList()
        {
            var survay = SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), GetSharedParameters());
            // This uses an empty filter, so neither the active flag nor the user level narrows the
            // statistics, and all rows come back as one export page.
            var paging = BuildFilteredSortedPagingData<SurveyServFilter, SurveyServSortEnumeration>(new SurveyServFilter(), new SurveyServSort(), CurrentPageInfo.AllPageForExcelDataExport);
            return survay.SelectListStatistics(paging).ToList();
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Search, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        public int SurveyServGetCount(bool isActive)
        {
            var survay = SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), GetSharedParameters());
            var filter = new SurveyServFilter();
            filter.SetIsActive(isActive);

            // Only the active flag is set on this filter; no user level is applied, and no sort is
            // built because only a count is returned.
            var paging = BuildFilteredPagingData<SurveyServFilter, SurveyServSortEnumeration>(filter);
            return survay.CountSelectList(paging);
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public DtoSurveyServ SurveyServAdd(DtoSurveyServ entity)
        {
            // The DTO is mapped to an entity for the add, and the component's result is mapped
            // back so the caller receives the stored values.
            return Mapper.Map<DtoSurveyServ>(SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), GetSharedParameters()).Add(Mapper.Map<SurveyServ>(entity)));
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public DtoSurveyServ SurveyServEdit(DtoSurveyServ entity)
        {
            // The edit follows the same mapping path as add: DTO to entity going in, entity back
            // to DTO coming out.
            return Mapper.Map<DtoSurveyServ>(SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), GetSharedParameters()).Edit(Mapper.Map<SurveyServ>(entity)));
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.ServOpnion)]
        [ApplicationAndUserInformationRequired()]
        public void SurveyServDelete(int id)
        {
            // The survey is deleted by id alone; nothing is returned to the caller.
            SurveyComponentFactory.GetSurveyComponent(GetRepositoryFactory(), GetSharedParameters()).Delete(id);
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Search, EntityType = EntityTypeEnumeration.Location)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public List<DtoLocation> LocationGetList(LocationFilter filter, CurrentPageInfo pageInfo, List<SortInfo<LocationSortEnumeration>> sorts)
        {
            // Filter, sorts and page info are combined into one paging object, so the page size
            // and position come from the caller.
            using (var context = new DalnoroEntities())
            using (var dalnoroComponent = new LocationComponent(context, GetSharedParameters()))
                return dalnoroComponent.LocationGetList(BuildFilteredSortedPagingData<LocationFilter, LocationSortEnumeration>(filter, sorts, pageInfo));
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.Location)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public DtoLocation LocationAdd(DtoLocation entity)
        {
            // The DTO is passed to the component unmapped, and the component's returned DTO is
            // sent back to the caller.
            using (var context = new DalnoroEntities())
            using (var dalnoroComponent = new LocationComponent(context, GetSharedParameters()))
                return dalnoroComponent.Add(entity);
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Location)]
        [ApplicationAndUserInformationRequired()]
        [PersianTextRequired()]
        public bool LocationEdit(DtoLocation entity)
        {
            // The component's boolean result is returned to the caller as is.
            using (var context = new DalnoroEntities())
            using (var dalnoroComponent = new LocationComponent(context, GetSharedParameters()))
                return dalnoroComponent.Edit(entity);
        }

        // from ResourceInformationService.EmpTypesAndSubtitles.cs
        /// <summary>
        /// Adds a new entity
        /// </summary>
        /// <param name="entity">Entity to add</param>
        /// <returns>Result of operation</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Add,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.EmpType)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoEmpType EmpTypeAdd(DtoEmpType entity) {
            if (entity == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }
            // Validation
            entity.Validate();
            // Do db operation
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new EmpTypeComponent(dalnoroEntities, GetSharedParameters())) {
                    // The DTO is mapped to the entity, inserted, and mapped back. The caller gets
                    // the entity that Insert returned, with any values set during the insert,
                    // rather than its own input.
                    return Mapper.Map<EmpType, DtoEmpType>(dbComponent.Insert(Mapper.Map<DtoEmpType, EmpType>(entity)));
                }
            }
        }

        /// <summary>
        /// Edits an entity
        /// </summary>
        /// <param name="entity">Entity to edit</param>
        /// <returns>Affected entity</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Edit,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.EmpType)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoEmpType EmpTypeEdit(DtoEmpType entity) {
            if (entity == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }
            // Validation
            entity.Validate();
            // Database operation
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new EmpTypeComponent(dalnoroEntities, GetSharedParameters())) {
                    // Like the add, the returned DTO is built from what Update returned, not from
                    // the request.
                    return Mapper.Map<EmpType, DtoEmpType>(dbComponent.Update(Mapper.Map<DtoEmpType, EmpType>(entity)));
                }
            }
        }

        /// <summary>
        /// Deletes an entity
        /// </summary>
        /// <param name="empTypeNumber">Id of entity to delete</param>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Delete,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.EmpType)]
        [ApplicationAndUserInformationRequired]
        public void EmpTypeDelete(int empTypeNumber) {

            // The number is an int, so there is no null check, and no text attribute applies
            // because no text is received.
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new EmpTypeComponent(dalnoroEntities, GetSharedParameters())) {
                    dbComponent.Delete(empTypeNumber);
                }
            }
        }

        /// <summary>
        /// Adds a new entity
        /// </summary>
        /// <param name="entity">Entity to add</param>
        /// <returns>Result of operation</returns>
        [DoLogging(EnableLogging = false, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoReportSubtitle ReportSubtitleAdd(DtoReportSubtitle entity) {
            if (entity == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }

            // Validation
            entity.Validate();

            // Do db operation
            using (var dalnoroEntities = new DalnoroEntities()) {
                // Validation has already run above, so the context is only opened for input that
                // passed Validate.
                using (var dbComponent = new ReportSubtitleComponent(dalnoroEntities, GetSharedParameters())) {
                    return Mapper.Map<ReportSubtitle, DtoReportSubtitle>(dbComponent.Insert(Mapper.Map<DtoReportSubtitle, ReportSubtitle>(entity)));
                }
            }
        }

        /// <summary>
        /// Edits an entity
        /// </summary>
        /// <param name="entity">Entity to edit</param>
        /// <returns>Affected entity</returns>
        [DoLogging(EnableLogging = false, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoReportSubtitle ReportSubtitleEdit(DtoReportSubtitle entity) {

            if (entity == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }

            // Validation
            entity.Validate();

            // Database operation
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new ReportSubtitleComponent(dalnoroEntities, GetSharedParameters())) {
                    return Mapper.Map<ReportSubtitle, DtoReportSubtitle>(dbComponent.Update(Mapper.Map<DtoReportSubtitle, ReportSubtitle>(entity)));
                }
            }
        }

        /// <summary>
        /// Deletes an entity
        /// </summary>
        /// <param name="reportSubtitleNumber">Id of entity to delete</param>
        [DoLogging(EnableLogging = false, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public void ReportSubtitleDelete(int reportSubtitleNumber) {

            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new ReportSubtitleComponent(dalnoroEntities, GetSharedParameters())) {
                    // Delete is by number only. Nothing is loaded or mapped here first.
                    dbComponent.Delete(reportSubtitleNumber);
                }
            }
        }

        /// <summary>
        /// Returns list of MonthSpecTitles meeting given criteria
        /// </summary>
        /// <returns>List of MonthSpecTitles</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Get,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.MonthSpec)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoMonthSpecTitle> MonthSpecGetList(ServicePredicateBuilder<DtoMonthSpecTitle> predicate) {

            if (predicate == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new MonthSpecTitleComponent(dalnoroEntities, GetSharedParameters())) {
                    // The list is mapped while the context is still open, for the same reason as
                    // the report subtitle list.
                    return Mapper.Map<List<MonthSpecTitle>, List<DtoMonthSpecTitle>>(dbComponent.GetList(predicate.Cast<MonthSpecTitle>()));
                }
            }
        }

        /// <summary>
        /// Edits a list of entities
        /// </summary>
        /// <param name="entities">Entities to edit</param>
        /// <returns>Affected entities</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Edit,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.MonthSpec)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoMonthSpecTitle> MonthSpecEditForList(List<DtoMonthSpecTitle> entities) {
            // Only a null list is rejected here. An empty list passes and goes to UpdateForList
            // unchanged.
            if (entities == null) {
                throw new FaultException<DalnoroDefinitions.OperationResultStatus>(DalnoroDefinitions.OperationResultStatus.RecieveEmptyMessage);
            }
            // Every entity is validated before the context is opened. One invalid entry stops the
            // whole batch, and no row is written.
            foreach (var entity in entities) {
                entity.Validate();
            }
            // Database operation
            using (var dalnoroEntities = new DalnoroEntities()) {
                using (var dbComponent = new MonthSpecTitleComponent(dalnoroEntities, GetSharedParameters())) {
                    // The whole list goes to the component in one UpdateForList call on one
                    // context. The result is mapped back as a list, so the caller sees what the
                    // component returned, not the input.
                    return Mapper.Map<List<MonthSpecTitle>, List<DtoMonthSpecTitle>>(dbComponent.UpdateForList(Mapper.Map<List<DtoMonthSpecTitle>, List<MonthSpecTitle>>(entities)));
                }
            }
        }

        /// <summary>
        /// Edits an entity
        /// </summary>
        /// <param name="entity">Entity to edit</param>
        /// <returns>Affected entity</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = DalnoroDefinitions.ActionTypeEnumeration.Edit,
            EntityType = DalnoroDefinitions.EntityTypeEnumeration.MonthSpec)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoMonthSpecTitle MonthSpecEdit(DtoMonthSpecTitle entity) {
            // The single edit goes through the list path so that one and many edits share the same
            // validation, mapping and component call. FirstOrDefault gives null if UpdateForList
            // hands back an empty list.
            return MonthSpecEditForList(new List<DtoMonthSpecTitle>{entity}).FirstOrDefault();
        }

        // from ResourceInformationService.SampleIds.svc.cs
        /// <summary>
        /// حذف نمونه
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Sample)]
        [ApplicationAndUserInformationRequired]
        public void SampleDelete(int sampleCode)
        {
            // Every operation opens its own context and component, and disposes them when the call
            // ends, so no state is kept between calls.
            using (var context = new DalnoroEntities())
            using (var component = new SampleComponent(context, GetSharedParameters()))
            {
                component.SampleDelete(sampleCode);
            }
        }

        /// <summary>
        /// Builds one transfer object per stored sample and fills its entry list from the shift
        /// properties Sh1 to Sh60, in order, so index 0 holds Sh1 and index 59 holds Sh60. A null
        /// or empty input gives an empty list, never null.
        /// </summary>
        private static List<DtoSampleStandardFormat> ConvertSamplesToDtos(List<Sample> entities)
        {
            var result = new List<DtoSampleStandardFormat>();
            if (entities.IsCollectionNotNullOrEmpty())
            {
                foreach (var element in entities)
                {
                    var sample = Mapper.Instance.Map<Sample, DtoSampleStandardFormat>(element);
                    // The partition key always comes from the current user group's customer code,
                    // never from the stored entity.
                    sample.PartitionKey = AppSettingManager.CurrentUserGroupInformation.CustomerCode;
                    const string shPropertyPrefix = "Sh";
                    const int maximumShPropertyNumber = 60;
                    var sampleType = typeof(Sample);
                    // Every one of the 60 slots is read. A missing property also gives a null
                    // amount here, so it is rejected like a stored null rather than skipped.
                    for (var counter = 1; counter <= maximumShPropertyNumber; counter++)
                    {
                        var propertyInfo = sampleType.GetProperty(shPropertyPrefix + counter);
                        var amountValue = (short?)propertyInfo?.GetValue(element, null);
                        //for some reason the previous app version saving null value (instead of zero) for undefined shifts 
                        if (!amountValue.HasValue)
                        {
                            // One null shift value aborts the whole batch with a fault, so no
                            // partial result is returned. The message is formatted with the
                            // sample's EarlyCheckout value.
                            throw new OperationResultFaultException(OperationResultStatus.UnexpectedNullValueFromPersistentStorage, string.Format(ApplicationMessages.UnexpectedNullValueFromPersistentStorage, element.EarlyCheckout));
                        }
                        sample.SampleEntryItems.Add(amountValue.Value);
                    }
                    result.Add(sample);
                }
            }
            return result;
        }

        /// <summary>
        /// Reverse of ConvertSamplesToDtos. Entry item i (zero-based) is written to property
        /// Sh(i+1). A null or empty input gives an empty list.
        /// </summary>
        private static List<Sample> ConvertDtosToSamples(List<DtoSampleStandardFormat> entities)
        {
            var result = new List<Sample>();
            if (entities.IsCollectionNotNullOrEmpty())
            {
                foreach (var element in entities)
                {
                    var sample = Mapper.Instance.Map<DtoSampleStandardFormat, Sample>(element);
                    // With no entry items, the shift properties keep whatever the mapper set on
                    // the sample.
                    if (element.SampleEntryItems.IsCollectionNotNullOrEmpty())
                    {
                        const string shPropertyPrefix = "Sh";
                        const int minimumShPropertyNumber = 1;
                        const int maximumShPropertyNumber = 60;
                        var sampleType = typeof(Sample);
                        // Writes stop at the shorter of 60 and the item count. For example, 10
                        // items fill Sh1 to Sh10 and leave Sh11 to Sh60 as mapped, while 70 items
                        // fill Sh1 to Sh60 and ignore the last 10.
                        for (var iterator = minimumShPropertyNumber;
                            iterator <= maximumShPropertyNumber &&
                            iterator <= element.SampleEntryItems.Count;
                            iterator++)
                        {
                            var nonNullablePropertyInfo = sampleType.GetProperty(shPropertyPrefix + iterator);
                            // A number with no matching Sh property is skipped, and its item is
                            // dropped.
                            if (nonNullablePropertyInfo == null)
                                continue;
                            nonNullablePropertyInfo.SetValue(
                                    sample, element.SampleEntryItems[iterator - minimumShPropertyNumber], null);
                        }
                    }
                    result.Add(sample);
                }
            }
            return result;
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Create | ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.Over)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverSaveResult> OversSaveBulk(List<DtoOver> overDataForSave)
        {
            using (DalnoroEntities context = new DalnoroEntities()) 
            using (var component = new OversComponent(context, GetSharedParameters()))
            {
                // The transfer list is mapped to entities before saving, and the component's
                // results are mapped back to transfer form.
                return Mapper.Instance.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(component.OversSaveBulk(Mapper.Instance.Map<List<DtoOver>, List<Over>>(overDataForSave)));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Create | ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.Over)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverSaveResult> OversSaveBulkWithPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, int? overTime, int? prevTime, int? bainTime, int? afterTime)
        {
            // The predicate is checked before the context is created, so a null predicate fails
            // without opening a context.
            predicate.EnsureArgumentIsNotNull();

            using (DalnoroEntities context = new DalnoroEntities()) 
            using (var component = new OversComponent(context, GetSharedParameters()))
            {
                // Both dates go through PersianAsGregorain before they reach the component, which
                // therefore receives the converted range.
                return Mapper.Instance.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(component.OversSaveBulk(predicate.Cast<EmployeeSummaryInformation>(), startDate.PersianAsGregorain(), endDate.PersianAsGregorain(), overTime, prevTime, bainTime, afterTime));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Over)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoOverDeleteInIntervalResult OversDeleteInInterval(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, bool isStatisticsOnly)
        {
            predicate.EnsureArgumentIsNotNull();

            using (DalnoroEntities context = new DalnoroEntities()) 
            using (var component = new OversComponent(context, GetSharedParameters()))
            {
                // Only records of type Data are deleted. With isStatisticsOnly set, the same call
                // is still made and its statistics are returned.
                var initialResult = component.OversDeleteInInterval(predicate.Cast<EmployeeSummaryInformation>(), OverDataTypeEnumeration.Data, startDate.PersianAsGregorain(), endDate.PersianAsGregorain(), isStatisticsOnly);
                
                // Only the three statistics lists are copied into the result.
                var dtoResult = new DtoOverDeleteInIntervalResult();
                dtoResult.AddedItemsStatistics = initialResult.AddedItemsStatistics;
                dtoResult.DeletedItemsStatistics = initialResult.DeletedItemsStatistics;
                dtoResult.EditedItemsStatistics = initialResult.EditedItemsStatistics;
                
                return dtoResult;
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Over)]
        [ApplicationAndUserInformationRequired]
        public void OversDeleteById(List<int> ids)
        {
            using (DalnoroEntities context = new DalnoroEntities()) 
            using (var component = new OversComponent(context, GetSharedParameters()))
            {
                // Deletion by id is also limited to records of type Data.
                component.OversDeleteById(ids, OverDataTypeEnumeration.Data);
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Create | ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.Over)]
        [PersianTextRequired]
        public List<DtoOverSaveResult> OversOutOfworkSaveBulk(List<DtoOver> overDataForSave)
        {
            using (DalnoroEntities context = new DalnoroEntities()) 
            using (var component = new OversComponent(context, GetSharedParameters()))
            {
                // Uses the out-of-work save path of the component instead of the overtime save.
                return Mapper.Instance.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(component.OversOutOfworkSaveBulk(Mapper.Instance.Map<List<DtoOver>, List<Over>>(overDataForSave)));
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Create | ActionTypeEnumeration.Update, EntityType = EntityTypeEnumeration.Over)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoOverSaveResult> OversOutOfworkSaveBulkWithPredicate(ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate, int outOfWork)
        {
            predicate.EnsureArgumentIsNotNull();

            using (DalnoroEntities context = new DalnoroEntities()) 
            using (var component = new OversComponent(context, GetSharedParameters()))
            {
                // The predicate and both converted dates apply one outOfWork value to every
                // matching employee.
                return Mapper.Instance.Map<List<OverSaveResult>, List<DtoOverSaveResult>>(component.OversOutOfworkSaveBulk(predicate.Cast<EmployeeSummaryInformation>(), startDate.PersianAsGregorain(), endDate.PersianAsGregorain(), outOfWork));
            }
        }

        private static DtoSampleStandardFormat ConvertSampleToDto(Sample entity)
        {
            // Relies on the list version returning exactly one item for one input. First() throws
            // if that ever yields nothing.
            return ConvertSamplesToDtos(new List<Sample> { entity }).First();
        }

        private static Sample ConvertDtoToSample(DtoSampleStandardFormat dto)
        {
            // Same one-in, one-out rule as ConvertSampleToDto. First() throws if the result is
            // empty.
            return ConvertDtosToSamples(new List<DtoSampleStandardFormat> { dto }).First();
        }

        // from ResourceInformationService.EmployeeIds.cs
        /// <summary>
        /// Counting is logged as Sensitive with LogEverything, the same as the reads below. Only
        /// the saves and shift changes are logged as Modified.
        /// </summary>
        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForEndDate(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // Each operation opens its own data context and disposes it on return, so no state is
            // shared between calls.
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // The DTO predicate is cast to the ViewEmployee view, so its criteria must be
                    // expressible against that view. A null predicate is not checked here.
                    return employeeComponent.GetCountForEndDate(predicate.Cast<ViewEmployee>());
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Modified, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeSaveForEndDate(List<DtoEmployeeEndDate> itemsForSave)
        {
            // Fails with a required-parameter fault before opening a data context. An empty list
            // is not rejected and is passed on to SaveForEndDate.
            if (itemsForSave == null) throw FaultExceptionHelper.ParameterIsRequired("itemsForSave");
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Maps the DTOs to EmployeeEndDate entities. The component's bool result is
                    // returned to the caller unchanged.
                    return employeeComponent.SaveForEndDate(Mapper.Map<List<DtoEmployeeEndDate>, List<EmployeeEndDate>>(itemsForSave));
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Modified, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeBulkSaveForEndDate(ServicePredicateBuilder<DtoEmployee> predicate , List<KeyValuePair<string, object>> fieldAndValueForUpdate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // The field/value pairs are handed to the component without checks here.
                    // Whatever matching and validation of field names happens is done by
                    // BulkSaveForEndDate. A null predicate is not checked in this operation.
                    return employeeComponent.BulkSaveForEndDate(predicate.Cast<ViewEmployee>(), fieldAndValueForUpdate);
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeMazadMor> EmployeeGetListForMazadMor(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Maps the full-information entities to DtoEmployeeMazadMor. The shape of the
                    // result is defined by the AutoMapper configuration.
                    return Mapper.Map<List<EmployeeMazadMorFullInformation>, List<DtoEmployeeMazadMor>>(employeeComponent.GetListForMazadMor(predicate.Cast<ViewEmployee>()));
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountForMazadMor(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    return employeeComponent.GetCountForMazadMor(predicate.Cast<ViewEmployee>());
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Modified, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public void EmployeeChangeShiftOfPersonel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Passing true marks this as the general swap.
                    // EmployeeChangeShiftForOnlySelfPersonnel makes the same call with false, and
                    // that flag is the only difference between the two operations.
                    employeeComponent.ChangeShiftOfPersonel(firstEmployeeNumber, secondEmployeeNumber, shiftChangeDate, dayCount, true);
                    return;
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Modified, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public void EmployeeChangeShiftForOnlySelfPersonnel(int firstEmployeeNumber, int secondEmployeeNumber, int shiftChangeDate, int dayCount)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Identical to EmployeeChangeShiftOfPersonel except that the last argument is
                    // false.
                    employeeComponent.ChangeShiftOfPersonel(firstEmployeeNumber, secondEmployeeNumber, shiftChangeDate, dayCount, false);
                    return;
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public bool EmployeeCheckPersNumberExistent(long pers_No)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Checks the personnel number, which is a long, through the employee component
                    // rather than the generic utility lookup.
                    return employeeComponent.CheckPersonelNumber(pers_No);
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeSummaryInformation> EmployeeGetListForEmployeeInGroupAtDate(DateTime date, List<short> groupNumbers)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // The date is converted to its integer form before querying, so any
                    // time-of-day part carries no weight unless ToInteger uses it.
                    var result = employeeComponent.GetForEmployeesBelongToGroup(date.ToInteger(), groupNumbers);
                    return Mapper.Map<List<EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>(result);
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployeeSummaryInformation> EmployeeGetListForEmployeeInShiftAtDate(ServicePredicateBuilder<DtoEmployee> predicate,int shiftNumber, DateTime date)
        {
            // The predicate is dereferenced by Cast below, so a null is turned into a
            // required-parameter fault here rather than a null reference error.
            if (predicate == null) throw FaultExceptionHelper.ParameterIsRequired("predicate");
            // Shared parameters are read once here and passed to the component, where the other
            // operations call GetSharedParameters inline.
            var sharedparameter = GetSharedParameters();
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, sharedparameter))
                {
                    // Resolves the predicate to employee numbers first. The shift lookup below
                    // takes numbers rather than a predicate, and the same list later fixes the
                    // output order.
                    var employeeNumbersList = employeeComponent.GetEmployeeNumbersForPredicate(predicate.Cast<ViewEmployee>());
                    var result = Mapper.Map<List<EmployeeSummaryInformation>, List<DtoEmployeeSummaryInformation>>(
                        employeeComponent.GetForEmployeesBelongToShiftNumber(employeeNumbersList, shiftNumber, date.ToInteger()));

                    // Re-orders the shift results into the order of employeeNumbersList and drops
                    // any result whose Emp_No is not in that list. If a number appears twice in
                    // the list, its entry appears twice in the output.
                    return (from x in employeeNumbersList join y in result on x equals y.Emp_No select y).ToList();
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoEmployee> EmployeeGetListNotSysActiveApplied(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Passes null and true as fixed arguments. The count operation below uses the
                    // same pair so that list and count stay consistent.
                    var result = employeeComponent.GetListNotSysActiveApplied(predicate.Cast<ViewEmployee>(), null, true);
                    return Mapper.Map<List<ViewEmployee>, List<DtoEmployee>>(result);
                }
            }
        }

        [DoLogging(EnableLogging = true, ActionType = ActionTypeEnumeration.Sensitive, EntityType = EntityTypeEnumeration.Employee, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public int EmployeeGetCountNotSysActiveApplied(ServicePredicateBuilder<DtoEmployee> predicate)
        {
            // Rejects a null predicate with a fault before any data context is opened.
            if (predicate == null) throw FaultExceptionHelper.ParameterIsRequired("predicate");

            using (var dataContext = new DalnoroEntities())
            {
                using (var employeeComponent = new EmployeeComponent(dataContext, GetSharedParameters()))
                {
                    // Uses the same fixed arguments as EmployeeGetListNotSysActiveApplied, so the
                    // count matches that list.
                    return employeeComponent.GetCountNotSysActiveApplied(predicate.Cast<ViewEmployee>(), null, true);
                }
            }
        }

        // from ResourceInformationService.ReceptionAndAttendance.svc.cs
        /// <summary>
        /// تهیه لیست پذیرش ها
        /// </summary>
        /// <param name="filter">فیلتر داده های انتخاب پذیرش ها</param>
        /// <param name="pageInfo">اطلاعات صفحه</param>
        /// <param name="sorts">اطلاعات مرتب سازی</param>
        /// <returns>لیست پذیرش های مورد نظر</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.Reception)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoReception> ReceptionGetList(ReceptionFilter filter, CurrentPageInfo pageInfo, List<SortInfo<ReceptionSortEnumeration>> sorts)
        {
            using (var context = new DalnoroEntities())
            using (var receptionComponent = new ReceptionComponent(context, GetSharedParameters()))
            {
                // Filter, sorts and paging are packed into one object before reaching the
                // component; note the helper takes them in the order filter, sorts, pageInfo,
                // which differs from this method's parameter order, so keep the arguments aligned
                // when editing.
                return receptionComponent.ReceptionGetList(BuildFilteredSortedPagingData<ReceptionFilter, ReceptionSortEnumeration>(filter, sorts, pageInfo));
            }
        }

        /// <summary>
        /// افزودن پذیرش به بانک اطلاعاتی
        /// </summary>
        /// <param name="entity">پذیرش مورد نظر</param>
        /// <returns>پذیرش تغییر یافته</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.Reception)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoReception ReceptionAdd(DtoReception entity)
        {
            using (var context = new DalnoroEntities())
            using (var receptionComponent = new ReceptionComponent(context, GetSharedParameters()))
            {
                // The component returns the stored reception, so the caller should take values
                // assigned on save from this return value rather than from the object it sent.
                return receptionComponent.ReceptionAdd(entity);
            }
        }

        /// <summary>
        /// ویرایش پذیرش و افزودن یا ویرایش آن در بانک اطلاعاتی
        /// </summary>
        /// <param name="entity">پذیرش مورد نظر</param>
        /// <returns>نتیجه وضعیت درستی عملکرد</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Reception)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool ReceptionEdit(DtoReception entity)
        {
            using (var context = new DalnoroEntities())
            using (var receptionComponent = new ReceptionComponent(context, GetSharedParameters()))
            {
                return receptionComponent.ReceptionEdit(entity);
            }
        }

        /// <summary>
        /// افزودن حضور و غیاب به بانک اطلاعاتی
        /// </summary>
        /// <param name="entity">حضور و غیاب مورد نظر</param>
        /// <returns>حضور و غیاب تغییر یافته</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.Attendance)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoAttendance AttendanceAdd(DtoAttendance entity)
        {
            using (var context = new DalnoroEntities())
            using (var attendanceComponent = new AttendanceComponent(context, GetSharedParameters()))
            {
                // The entrance flag is true only when the IsWindowsEntraceManaged setting equals
                // "true" ignoring case, so "TRUE" or "True" also enable it; any other value,
                // including a missing or empty one, yields false. The key is read on every call,
                // so a change to the setting takes effect on the next request.
                return attendanceComponent.AttendanceAdd(entity, string.Compare(ReadResourceInformation("IsWindowsEntraceManaged"), "true", true) == 0);
            }
        }

        /// <summary>
        /// ویرایش حضور و غیاب و افزودن یا ویرایش آن در بانک اطلاعاتی
        /// </summary>
        /// <param name="entity">حضور و غیاب مورد نظر</param>
        /// <returns>نتیجه وضعیت درستی عملکرد</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Attendance)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool AttendanceEdit(DtoAttendance entity)
        {
            using (var context = new DalnoroEntities())
            using (var attendanceComponent = new AttendanceComponent(context, GetSharedParameters()))
            {
                // Edit uses the same case-insensitive test of IsWindowsEntraceManaged as add, so
                // both paths agree on whether entrance is managed; changing the key name or the
                // comparison in one place without the other makes add and edit behave differently.
                return attendanceComponent.AttendanceEdit(entity, string.Compare(ReadResourceInformation("IsWindowsEntraceManaged"), "true", true) == 0);
            }
        }

        /// <summary>
        /// تهیه لیست پرسنل
        /// </summary>
        /// <param name="filter">فیلتر داده های انتخاب پرسنل</param>
        /// <param name="pageInfo">اطلاعات صفحه</param>
        /// <param name="sorts">اطلاعات مرتب سازی</param>
        /// <returns>لیست پرسنل های مورد نظر</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.Person)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoPerson> PersonGetList(PersonFilter filter, CurrentPageInfo pageInfo, List<SortInfo<PersonSortEnumeration>> sorts)
        {
            using (var context = new DalnoroEntities())
            using (var personComponent = new PersonComponent(context, GetSharedParameters()))
            {
                // The person list is filtered, sorted and paged by the same helper as the other
                // lists.
                return personComponent.PersonGetList(BuildFilteredSortedPagingData<PersonFilter, PersonSortEnumeration>(filter, sorts, pageInfo));
            }
        }

        /// <summary>
        /// تهیه تعداد پرسنل ها
        /// </summary>
        /// <param name="filter">فیلتر داده های انتخاب پرسنل</param>
        /// <returns>تعداد پرسنل ها</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.Person)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int PersonGetCount(PersonFilter filter)
        {
            using (var context = new DalnoroEntities())
            using (var personComponent = new PersonComponent(context, GetSharedParameters()))
            {
                return personComponent.PersonGetCount(filter);
            }
        }

        /// <summary>
        /// افزودن پرسنل به بانک اطلاعاتی
        /// </summary>
        /// <param name="entity">پرسنل مورد نظر</param>
        /// <returns>پرسنل تغییر یافته</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Add, EntityType = EntityTypeEnumeration.Person)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoPerson PersonAdd(DtoPerson entity)
        {
            using (var context = new DalnoroEntities())
            using (var personComponent = new PersonComponent(context, GetSharedParameters()))
            {
                return personComponent.PersonAdd(entity);
            }
        }

        /// <summary>
        /// ویرایش پرسنل و افزودن یا ویرایش آن در بانک اطلاعاتی
        /// </summary>
        /// <param name="entity">پرسنل مورد نظر</param>
        /// <returns>نتیجه وضعیت درستی عملکرد</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.Person)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public bool PersonEdit(DtoPerson entity)
        {
            using (var context = new DalnoroEntities())
            using (var personComponent = new PersonComponent(context, GetSharedParameters()))
            {
                return personComponent.PersonEdit(entity);
            }
        }

        /// <summary>
        /// حذف پرسنل از بانک اطلاعاتی
        /// </summary>
        /// <param name="id">شماره ردیف پرسنل</param>
        /// <returns>نتیجه وضعیت درستی عملکرد</returns>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.Person)]
        [ApplicationAndUserInformationRequired]
        public bool PersonDelete(string id)
        {
            using (var context = new DalnoroEntities())
            using (var personComponent = new PersonComponent(context, GetSharedParameters()))
            {
                // Staff are removed by a string id, unlike receptions and attendance, which use an
                // int, so callers must pass the key in string form.
                return personComponent.PersonDelete(id);
            }
        }

        // from ResourceInformationService.asmx.cs
        /// <summary>
        /// گرفتن تعداد
        /// </summary>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public int ShiftGetCount(ServicePredicateBuilder<DtoShift> predicate)
        {
            // Checked before Cast, because calling Cast on a null predicate would throw a
            // NullReferenceException instead of the typed argument error.
            if (predicate == null) throw Error.ArgumentNull(OperationResultStatus.ShiftGetCountPredicateIsNull);

            using (var context = new DalnoroEntities())
            {
                // The nested usings dispose the component first, then the context it was given, so
                // the component never outlives its context.
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    // Cast turns the DTO-typed predicate into one over the Shift entity, so
                    // filters written against DtoShift members must map onto Shift members.
                    return cmp.ShiftGetCount(predicate.Cast<Shift>());
                }
            }
        }

        /// <summary>
        /// گرفتن اطلاعات روزانه شیفت
        /// </summary>
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public DtoWorkDataShiftDayRelatedInfo ShiftGetDayRelatedInfo(int shiftNumber, DateTime dateTime)
        {
            // Built directly over Shift, so no Cast is needed. It matches on the number alone, and
            // shiftNumber is a value type, so no null check is needed.
            var predicate = new ServicePredicateBuilder<Shift>();
            predicate.And(shift => shift.Shift_No == shiftNumber);

            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    var workDataShiftDayRelatedInfo =
                        cmp.ShiftGetDayRelatedInfo(predicate, dateTime.Date).FirstOrDefault();

                    return Mapper.Map<Business.Dalnoro.Dto.WorkDataShiftDayRelatedInfo, DtoWorkDataShiftDayRelatedInfo>(
                        workDataShiftDayRelatedInfo);
                }
            }
        }

        /// <summary>
        /// ShiftGetListForShiftNumber
        /// </summary>
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<short> ShiftGetListForShiftNumber(ServicePredicateBuilder<DtoShift> predicate)
        {
            // As in ShiftGetCount, this fails fast with a specific status before Cast can
            // dereference null.
            if (predicate == null) throw Error.ArgumentNull(OperationResultStatus.ShiftGetListForShiftNumberPredicateIsNull);

            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    return cmp.ShiftGetListForShiftNumber(predicate.Cast<Shift>());
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.Add, LogEverything = true)]
        public DtoShift ShiftAdd(DtoShift entity)
        {
            // Rejects null before mapping, so the mapper never gets a null DTO to turn into an
            // entity.
            if (entity == null) throw Error.ArgumentNull(OperationResultStatus.ShiftAddEntityIsNull);

            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    // The DTO is mapped to an entity and stored, and the stored entity is mapped
                    // back. The caller therefore sees any values the component filled in, not just
                    // its own input.
                    return Mapper.Map<Shift, DtoShift>(cmp.ShiftAdd(Mapper.Map<DtoShift, Shift>(entity)));
                }
            }
        }

        /// <summary>
        /// ShiftEdit
        /// </summary>
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.Edit, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoShift ShiftEdit(DtoShift entity)
        {
            if (entity == null) throw Error.ArgumentNull(OperationResultStatus.ShiftEditEntityIsNull);

            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    // Round-trips the same way as ShiftAdd, so the returned DTO reflects the
                    // edited entity.
                    return Mapper.Map<Shift, DtoShift>(cmp.ShiftEdit(Mapper.Map<DtoShift, Shift>(entity)));
                }
            }
        }

        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.Edit, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public void ShiftChangeNumber(short oldShiftNumber, short newShiftNumber, bool deactiveShift)
        {
            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    // Both numbers and the flag are passed through unchanged. The rules for
                    // renumbering and deactivating live in ShiftComponent.
                    cmp.ShiftChangeNumber(oldShiftNumber, newShiftNumber, deactiveShift);
                }
            }
        }

        /// <summary>
        /// Deletes the shift if valid.
        /// </summary>
        /// <param name="shiftNumber">The shift number.</param>
        /// <returns>An instance of DtoShiftDependancy category.</returns>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.Delete, LogEverything = true)]
        public DtoShiftDependancy ShiftDelete(short shiftNumber)
        {

            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    // The component's dependency result is mapped back, so the caller learns what
                    // still refers to the shift.
                    return Mapper.Map<Business.Dalnoro.Dto.ShiftDependancy, DtoShiftDependancy>(cmp.ShiftDelete(shiftNumber));
                }
            }
        }

        /// <summary>
        /// قرائت شيت زماني خروجي اکسل
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = false, LogRequest = true, LogResponse = false, LogExecutionTime = true, EntityType = EntityTypeEnumeration.Shifts, ActionType = ActionTypeEnumeration.View)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public byte[] GetTimeSheetExcel(ServicePredicateBuilder<DtoEmployee> predicate,
            DateTime startDate, DateTime endDate, DtoDataOrganizerConfiguration config,
            DtoCalculationSummaryStatusExcelInfo excelInfo)
        {
            // The DTO config is copied field by field into the business type. A null config throws
            // a NullReferenceException here. LoadType is cast by numeric value, so both enums must
            // keep the same numbering.
            var myConfig = new Business.Dalnoro.Dto.DataOrganizerConfiguration(config.ProjectCode,
                config.Machine,
                config.Terminal,
                config.TerminalType,
                config.PersonalCode,
                (Business.Dalnoro.Dto.LoadTypeEnumeration)config.LoadType,
                config.RecalculateWorkData);

            // Both inputs are built before this method opens its own context, so they do not
            // depend on that context staying open.
            var myWorkDataDtos = BuildEmployeeWorkInfoList(predicate, startDate, endDate, myConfig);
            // This takes the original DTO config, not myConfig, so changes to the conversion above
            // do not reach it.
            var sumOfShiftType = this.GetSumOfShiftType(predicate, startDate, endDate, config);

            using (var context = new DalnoroEntities())
            {
                using (var cmp = new ShiftComponent(context, GetSharedParameters()))
                {
                    // The response is not logged, so the returned workbook bytes stay out of the
                    // log, while the request and execution time are logged.
                    return cmp.GetTimeSheetExcel(myWorkDataDtos, sumOfShiftType, excelInfo);
                }
            }
        }

        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.SpecialOccasions, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithInterval(List<int> branchCodes , DateTime startDate, DateTime endDate)
        {
            using (var context = new DalnoroEntities())
            {
                using (var cmp = new CalendarComponent(context, GetSharedParameters()))
                {
                    // ToList runs the query while the context is still open. A deferred query
                    // enumerated by the mapper after disposal would fail.
                    var items = cmp.CalendarGetWithInterval(branchCodes, startDate, endDate).ToList();

                    return Mapper.Map<List<Business.Dalnoro.Dto.CalendarStandardFormat>, List<DtoCalendarStandardFormat>>(items);
                }
            }
        }

        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.SpecialOccasions, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithPersianYearAndMonth(List<int> branchCodes ,int persianYear, int persianMonth)
        {
            using (var context = new DalnoroEntities())
            {
                using (var cmp = new CalendarComponent(context, GetSharedParameters()))
                {
                    // The range runs from day 1 of the Persian month to its last day. For example,
                    // a 30-day month gives days 1 to 30, with both ends included.
                    var startDate = new PersianDateTime(persianYear, persianMonth, 1);
                    // The day count comes from DateHelper, so months of 29, 30 and 31 days are all
                    // covered.
                    var endDate = new PersianDateTime(persianYear, persianMonth, DateHelper.GetMonthDayCount(persianYear, persianMonth));

                    // The same interval query as CalendarGetWithInterval, only with bounds worked
                    // out from the Persian month.
                    var items = cmp.CalendarGetWithInterval(branchCodes, startDate, endDate).ToList();

                    return Mapper.Map<List<Business.Dalnoro.Dto.CalendarStandardFormat>, List<DtoCalendarStandardFormat>>(items);
                }
            }
        }

        [DoLogging(EnableLogging = true, EntityType = EntityTypeEnumeration.SpecialOccasions, ActionType = ActionTypeEnumeration.View, LogEverything = true)]
        [ApplicationAndUserInformationRequired]
        public List<DtoCalendarStandardFormat> CalendarGetWithPersianYear(List<int> branchCodes, int persianYear)
        {
            using (var context = new DalnoroEntities())
            {
                using (var cmp = new CalendarComponent(context, GetSharedParameters()))
                {
                    // The whole Persian year is covered from its first day to its last, so a leap
                    // year's extra day is included by DateHelper and not counted here.
                    var startDate = DateHelper.GetFirstDayOfPersianYear(persianYear);
                    var endDate = DateHelper.GetLastDayOfPersianYear(persianYear);

                    // Materialized before disposal for the same reason as in
                    // CalendarGetWithInterval.
                    var items = cmp.CalendarGetWithInterval(branchCodes, startDate, endDate).ToList();

                    return Mapper.Map<List<Business.Dalnoro.Dto.CalendarStandardFormat>, List<DtoCalendarStandardFormat>>(items);
                }
            }
        }

        // from ResourceInformationService.svc.cs
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.Section)]
        public List<DtoSectionEmployeeCount> SectionGetEmployeeCount(
            ServicePredicateBuilder<DtoSection> predicateSection,
            ServicePredicateBuilder<DtoEmployee> predicateEmployee)
        {
            // Both predicates are needed: one narrows the sections, the other narrows which
            // employees are counted in each section. A missing one is answered with a
            // missing-predicate fault rather than an empty list.
            if (predicateSection == null || predicateEmployee == null)
                throw HandleServiceException(OperationResultStatus.MissingPredicateData);

            using (var context = new DalnoroEntities())
            using (var component = new SectionComponent(context, GetSharedParameters()))
                return Mapper.Map<List<Framework.BusinessBase.Dalnoro.Dto.SectionEmployeeCount>, List<DtoSectionEmployeeCount>>(
                    component.GetSectionEmployeeCount(
                        predicateSection.Cast<Data.Section>(),
                        predicateEmployee.Cast<Data.ViewEmployee>()));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.Section)]
        public DtoSectionSummaryInformation SectionGetListForEmployeeSectionHistory(int employeeNumber, DateTime date)
        {
            using (var context = new DalnoroEntities())
            using (var component = new SectionComponent(context, GetSharedParameters()))
                return Mapper.Map<Section, DtoSectionSummaryInformation>(component.GetSectionForEmployeeSectionHistoryByEmpNoAndExtDate(employeeNumber, date.ToPersianDateTypeDate()));
        }

        [ApplicationAndUserInformationRequiredAttribute]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public List<DtoSpecialGroup> SpecialGroupGetList(ServicePredicateBuilder<DtoSpecialGroup> predicate)
        {
            // A null predicate is rejected with a missing-predicate fault; a predicate with no
            // conditions is passed on as given.
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.MissingPredicateData);

            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                return
                    Mapper.Map<List<SpecialGroup>, List<DtoSpecialGroup>>(
                        component.GetSpecialGroupList(predicate.Cast<SpecialGroup>()));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public List<DtoSpecialGroupValue> SpecialGroupValueGetList(ServicePredicateBuilder<DtoSpecialGroupValue> predicate)
        {
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.MissingPredicateData);

            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                return
                    Mapper.Map<List<SpecialGroupValue>, List<DtoSpecialGroupValue>>(
                        component.GetSpecialGroupValueList(predicate.Cast<SpecialGroupValue>()));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public int SpecialGroupValueGetCount(ServicePredicateBuilder<DtoSpecialGroupValue> predicate)
        {
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.MissingPredicateData);

            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                return
                    component.GetSpecialGroupValueCount(predicate.Cast<SpecialGroupValue>());
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public DtoSpecialGroup SpecialGroupsEdit(DtoSpecialGroup entity)
        {
            // A null entity is a missing-entity fault, distinct from the missing-predicate fault
            // used by the list calls.
            if (entity == null)
                throw HandleServiceException(OperationResultStatus.MissingEntityData);

            // Fields are validated before any context or component is created, so invalid input
            // never reaches the database.
            entity.ValidateFieldsOnEdit();

            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                return
                    Mapper.Map<SpecialGroup, DtoSpecialGroup>(component.SpecialGroupEdit(Mapper.Map<DtoSpecialGroup, SpecialGroup>(entity)));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public List<DtoSpecialGroup> SpecialGroupsEditForList(List<DtoSpecialGroup> entities)
        {
            // A null list is a fault, but an empty list passes validation and is handed to the
            // component as is.
            if (entities == null)
                throw HandleServiceException(OperationResultStatus.MissingEntityData);

            // Every item is validated before the context is opened, so one bad item rejects the
            // whole list and nothing is written.
            foreach (var entity in entities)
                entity.ValidateFieldsOnEdit();

            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                return
                    Mapper.Map<List<SpecialGroup>, List<DtoSpecialGroup>>(
                            component.SpecialGroupEditForList(
                                Mapper.Map<List<DtoSpecialGroup>, List<SpecialGroup>>(entities)));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Save, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public DtoSpecialGroupValue SpecialGroupValueSave(DtoSpecialGroupValue entity)
        {
            if (entity == null)
                throw HandleServiceException(OperationResultStatus.MissingEntityData);

            // The same edit-time validation runs for both add and edit.
            entity.ValidateFieldsOnEdit();

            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                return
                    Mapper.Map<SpecialGroupValue, DtoSpecialGroupValue>(
                        entity.SpecialGroupValueId == 0
                            ? component.SpecialGroupValueAdd(Mapper.Map<DtoSpecialGroupValue, SpecialGroupValue>(entity))
                            : component.SpecialGroupValueEdit(Mapper.Map<DtoSpecialGroupValue, SpecialGroupValue>(entity)));
        }

        /// <summary>
        /// No PersianTextRequired here, since only an integer serial is passed in.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public void SpecialGroupDeleteValue(int serial)
        {
            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))
                component.SpecialGroupValueDelete(serial);
        }

        /// <summary>
        /// The source and destination are value ids; how the source's references are moved onto the
        /// destination is left to the component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Edit, EntityType = EntityTypeEnumeration.SpecialGroup)]
        public void SpecialGroupMergeValue(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId)
        {
            using (var context = new DalnoroEntities())
            using (var component = new SpecialGroupComponent(context, GetSharedParameters()))

                component.SpecialGroupValueMerge(sourceSpecialGroupValueId, destinationSpecialGroupValueId);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Get, EntityType = EntityTypeEnumeration.Overtime)]
        public List<DtoEmpTypeSummaryInformation> EmpTypeSummaryInformationGetList(ServicePredicateBuilder<DtoEmpType> predicate)
        {
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.MissingPredicateData);

            // The summary list only includes employee types whose SpecialGroupValue path is not
            // null; this adds to the caller's predicate object itself, so a reused predicate
            // carries the extra path into later calls.
            predicate.NotNullPaths.Add(EmpTypeFieldsEnumeration.SpecialGroupValue.ToString());
            using (var context = new DalnoroEntities())
            using (var component = new EmpTypeComponent(context, GetSharedParameters()))
                return Mapper.Map<List<EmpType>, List<DtoEmpTypeSummaryInformation>>(component.SearchEmpType(predicate.Cast<EmpType>()));
        }
    }
}
