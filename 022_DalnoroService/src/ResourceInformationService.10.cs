using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.WcfCustomization;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Dalnoro.Service.AutoMapper;

namespace Dalnoro.Service
{
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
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
        public List<DtoLogEmployeeInfoForEdit> LogEmployeeForEditInfo(int employeeNumber)
        {
            using (var context = new DalnoroEntities())
            using (EmployeeComponent employeeBusiness = new EmployeeComponent(context, GetSharedParameters()))
            {
                // The business result is mapped with BizMapper, so a map from
                // LogEmployeeInfoForEdit to DtoLogEmployeeInfoForEdit must be configured there or
                // the call fails at run time.
                return AutoMapperProvider.MapperProvider.Map<List<Dalnoro.Business.Dalnoro.Dto.LogEmployeeInfoForEdit>, List<DtoLogEmployeeInfoForEdit>>(employeeBusiness.LogEmployeeForEditInfo(employeeNumber));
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
    }
}
