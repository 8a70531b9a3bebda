/*
 * Exposes employee and product operations of the workflow service as thin wrappers over business
 * components. Each method opens its own DalnoroEntities context, builds a component on it with
 * CreateSharedParameters(), and disposes both when the call returns. Incoming service predicates
 * are converted with Cast to the entity summary types the components query, and results are mapped
 * between DTOs and business types through AutoMapperProvider. The three work-program queries share
 * GetWorkProgramsForPeriod and differ only in the DataOrganizerConfiguration they pass.
 */
namespace Dalnoro.Service
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using global::AutoMapper;
    using global::Dalnoro.Service.AutoMapper;
    using Common;
    using Common.Predicate;
    using Data;
    using Dalnoro.Business;
    using Dalnoro.Business.Dalnoro.Dto;
    using Dalnoro.Business.Dalnoro.EntityComponents;
    using Dalnoro.Business.Workflow.EntityComponents;
    using SharedConcepts.Dto;
    using SharedConcepts.DalnoroDefinitions;
    using SharedConcepts.WorkflowDto;
    using global::ServiceShared.WcfCustomization;

    /// <summary>
    /// WorkFlow web services.
    /// </summary>
    public partial class WorkFlowService : IWorkFlowService
    {
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCount(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate)
        {
            // Some methods obtain their employee component from WorkflowEmployeeComponentFactory
            // while others construct EmployeeComponent directly, so the two paths do not
            // necessarily share behaviour.
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent =
                WorkflowEmployeeComponentFactory.CreateEmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // The count is computed and returned inside both using blocks, so the query runs
                // before the context is disposed.
                return employeeComponent.EmployeeGetCount(predicate.Cast<WorkflowEmployeeSummaryInformation>());
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeGetCountNotActiveApplied(ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate,
                                                    bool? sysActive, bool? isCut)
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent =
                WorkflowEmployeeComponentFactory.CreateEmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // The nullable sysActive and isCut flags are passed through unchanged; the
                // component decides what a null value means.
                return employeeComponent.EmployeeGetCountNotActiveApplied(predicate.Cast<WorkflowEmployeeSummaryInformation>(),
                                                                          sysActive, isCut);
            }
        }

        [ApplicationAndUserInformationRequired]
        public void EmployeeExtendedInfoSaveForSignatureImg(List<DtoEmployeeSignatureImg> entities)
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent =
                new EmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // The DTO list is mapped to EmployeeSignatureImg business objects before saving,
                // and nothing is returned to the caller.
                employeeComponent.EmployeeExtendedInfoSaveForSignatureImg(AutoMapperProvider.MapperProvider.Map
                    <List<DtoEmployeeSignatureImg>, List<EmployeeSignatureImg>>(entities));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoEmployeeWorkDataSummaryInfo> EmployeeGetWorkProgramSummaryInfo(List<int> employeeNumbers, DateTime startDate, DateTime endDate)
        {
            using (var entitiesContext = new DalnoroEntities())
            using(var calculationEngineComponent = new CalculationEngineComponent(entitiesContext,CreateSharedParameters()))
            {
                // The dates are not passed raw: they go through the DateStart and DateEnd
                // extensions first. EmployeeGetWorkProgram, by contrast, hands its dates to
                // GetWorkProgramsForPeriod unchanged.
                return calculationEngineComponent.EmployeeGetWorkProgramSummaryInfo(employeeNumbers, startDate.DateStart(), endDate.DateEnd());    
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetWorkProgram(
            ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // Only the IsAlaki flag of ServiceProvider is supplied here, so every other organizer
            // setting comes from that constructor's own defaults.
            return
                GetWorkProgramsForPeriod(predicate, startDate, endDate, new DataOrganizerConfiguration(ServiceProvider.IsAlaki));
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithoutOversAndEmpYearSpec(
            ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate, DateTime startDate, DateTime endDate)
        {
            // Matched by position against the call in EmployeeGetDayRelatedDataWithConfig, the
            // five flags set IsForTimeAttendance to true and IsForAbsent, IsForPayment, Confirm
            // and ConsiderOwnWage to false, together with the WithoutOversAndEmpYearSpec load
            // type.
            var dataOrganizerConfiguration =
                new DataOrganizerConfiguration(true,false,false,false,false,
                    LoadTypeEnumeration.WithoutOversAndEmpYearSpec, ServiceProvider.IsAlaki);
            return GetWorkProgramsForPeriod(predicate, startDate, endDate,
                                             dataOrganizerConfiguration);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkDataEmployeeWorkInfo> EmployeeGetDayRelatedDataWithConfig(
            ServicePredicateBuilder<DtoWorkflowEmployeeSummaryInformation> predicate,DateTime startDate,DateTime endDate, DtoDataOrganizerConfiguration config)
        {
            // Each caller-supplied flag is copied into the organizer with
            // LoadTypeEnumeration.Custom. A null config throws a NullReferenceException here,
            // before any database work starts.
            var dataOrganizerConfiguration =
                new DataOrganizerConfiguration(config.IsForTimeAttendance, config.IsForAbsent, config.IsForPayment, config.Confirm, config.ConsiderOwnWage,
                    LoadTypeEnumeration.Custom, ServiceProvider.IsAlaki);
            return GetWorkProgramsForPeriod(predicate, startDate, endDate,
                                             dataOrganizerConfiguration);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowEmployeeSummaryInformation> GetEmployeeInfoWithManagerAndClerical()
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent =
                WorkflowEmployeeComponentFactory.CreateEmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // The component's business-type list is mapped to DTOs while the context is still
                // open.
                return
                    AutoMapperProvider.MapperProvider.Map<List<WorkflowEmployeeSummaryInformation>, List<DtoWorkflowEmployeeSummaryInformation>>(
                        employeeComponent.GetEmployeeInfoWithManagerAndClerical());
            }
        }
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoWorkflowEmployeeSummaryInformation EmployeeGetWithoutSecurity(long cardSerialNumber)
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // The predicate is built directly over the Employee entity, not over a DTO. It
                // therefore needs no Cast before being handed to the component.
                var predicate = new ServicePredicateBuilder<Employee>();

                predicate.And(x => x.UserDeviceCardId == cardSerialNumber);

                // If several employees share the card id, only the first is returned. If none
                // match, FirstOrDefault yields null, and that null is what gets mapped.
                return
                    AutoMapperProvider.MapperProvider.Map<Employee, DtoWorkflowEmployeeSummaryInformation>(
                        employeeComponent.EmployeeGetWithoutSecurity(predicate).FirstOrDefault());
            }
        }

        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoWorkflowEmployeeSummaryInformation> EmployeeGetEmployeesWithTemplateInfo(
            ServicePredicateBuilder<DtoEmployeeSummaryInformation> predicate, int producerNo)
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent = new EmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // The component already returns DtoEmployeeSummaryInformation items. This call
                // only maps them to the workflow summary DTO.
                return
                    AutoMapperProvider.MapperProvider.Map<List<DtoEmployeeSummaryInformation>, List<DtoWorkflowEmployeeSummaryInformation>>(
                        employeeComponent.EmployeeGetEmployeesWithTemplateInfo(predicate.Cast<EmployeeSummaryInformation>(), producerNo));
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoProductSummaryInformation> GetIPTProducts()
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var productComponent = DalnoroEntityComponentFactory.CreateProductComponent(entitiesContext, CreateSharedParameters()))
            {
                // The product list is mapped to DTOs before the using blocks end.
                return
                    AutoMapperProvider.MapperProvider.Map<List<ProductSummaryInformation>, List<DtoProductSummaryInformation>>(
                        productComponent.GetIPTProducts());
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public int EmployeeSaveDeviceCardId(List<DtoEmployeeSummaryInformation> summaryInformation)
        {
            // Rejecting a null or empty list here means no context or component is created for
            // input that cannot be saved.
            if (CollectionHelper.IsCollectionNullOrEmpty(summaryInformation))
                throw new DalnoroServiceException(OperationResultStatus.InputParametersNull);

            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent =
                new EmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // The returned integer is whatever EmployeeSaveDeviceCardId reports for the mapped
                // list.
                return employeeComponent.EmployeeSaveDeviceCardId(
                    AutoMapperProvider.MapperProvider.Map<List<DtoEmployeeSummaryInformation>, List<EmployeeSummaryInformation>>(summaryInformation));
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoEmployeeFileList EmployeeFileGetFilesAndEmailInfo(int employeeNumber)
        {
            using (var entitiesContext = new DalnoroEntities())
            using (var employeeComponent =
                new EmployeeComponent(entitiesContext, CreateSharedParameters()))
            {
                // A null fileInfo would throw on the next property access. The method does not
                // check for one.
                var fileInfo = employeeComponent.EmployeeFileGetFilesAndEmailInfo(employeeNumber);

                var dtoEmployeeFileList = new DtoEmployeeFileList();

                // The result is filled by hand, not through AutoMapper, and carries only the email
                // address, files and messages.
                dtoEmployeeFileList.EmailAddress = fileInfo.EmailAddress;

                dtoEmployeeFileList.Files = fileInfo.Files;
                dtoEmployeeFileList.Messages = fileInfo.Messages;

                return dtoEmployeeFileList;
            }
        }
    }

}
