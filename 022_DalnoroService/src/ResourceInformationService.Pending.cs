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
        /// Unlike the add, edit and list calls, this method carries no PersianTextRequired
        /// attribute, and it takes no input to check for null.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.ResourceInformationBranch)]
        [ApplicationAndUserInformationRequired]
        public int BranchGetNextId()
        {
            using (var context = new DalnoroEntities())
            {
                using (var component = new UtilityComponent(context, GetSharedParameters()))
                {
                    // The next code is derived from the "Branches" table and its "BranchCode"
                    // column. These names must match the database, since they are passed as plain
                    // strings.
                    var result = component.GetNextId<int>("Branches", "BranchCode");
                    return result;
                }
            }
        }

        /// <summary>
        /// This check reads the same table and column as BranchGetNextId, so both calls agree on
        /// which codes count as taken.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.ResourceInformationBranch)]
        public bool BranchCheckIdExistent(int id)
        {
            using (var context = new DalnoroEntities())
            {
                using (var component = new UtilityComponent(context, GetSharedParameters()))
                {
                    var result = component.CheckIdExistent<int>("Branches",
                        "BranchCode", id);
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

        /// <summary>
        /// Grade methods follow the same pattern as the branch ones: reject null input, open a
        /// context, then call the grade component.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.ResourceInformationGrade)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoGrade> GradeGetList(ServicePredicateBuilder<DtoGrade> predicate)
        {
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.InsufficientInformation);

            using (var context = new DalnoroEntities())
            {
                using (var component = new GradeComponent(context, GetSharedParameters()))
                {
                    var result = Mapper.Map<List<Grade>, List<DtoGrade>>(component.SearchGrade(predicate.Cast<Grade>()));
                    return result;
                }
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.ResourceInformationGrade)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoGradeSummaryInformation> GradeSummaryInformationGetList(ServicePredicateBuilder<DtoGrade> predicate)
        {
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.InsufficientInformation);

            using (var context = new DalnoroEntities())
            {
                using (var component = new GradeComponent(context, GetSharedParameters()))
                {
                    // The summary list runs the same GradeGetList query as the full list. Only the
                    // mapping target differs, so both return the same rows for the same predicate.
                    var result = Mapper.Map<List<Grade>, List<DtoGradeSummaryInformation>>(component.SearchGrade(predicate.Cast<Grade>()));
                    return result;
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.ResourceInformationGrade)]
        public int GradeGetCount(ServicePredicateBuilder<DtoGrade> predicate)
        {
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.InsufficientInformation);

            using (var context = new DalnoroEntities())
            {
                using (var component = new GradeComponent(context, GetSharedParameters()))
                {
                    // The grade count uses the same cast predicate as GradeGetList, so a shared
                    // filter yields matching totals.
                    var result = component.SearchGradeCount(predicate.Cast<Grade>());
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

        /// <summary>
        /// Deletion takes only the grade number and returns nothing. Any failure surfaces as an
        /// exception from the component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Delete, EntityType = EntityTypeEnumeration.ResourceInformationGrade)]
        public void GradeDelete(int gradeNumber)
        {
            using (var context = new DalnoroEntities())
            {
                using (var component = new GradeComponent(context, GetSharedParameters()))
                {
                    component.DeleteGrade(gradeNumber);
                }
            }
        }

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.ResourceInformationGrade)]
        [ApplicationAndUserInformationRequired]
        public int GradeGetNextId()
        {
            using (var context = new DalnoroEntities())
            {
                using (var component = new UtilityComponent(context, GetSharedParameters()))
                {
                    // Grade codes come from the "Grades" table and its "Grade_No" column. Renaming
                    // either in the database requires updating this string and the one in
                    // GradeCheckIdExistent.
                    var result = component.GetNextId<int>("Grades", "Grade_No");
                    return result;
                }
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.ResourceInformationGrade)]
        public bool GradeCheckIdExistent(int id)
        {
            using (var context = new DalnoroEntities())
            {
                using (var component = new UtilityComponent(context, GetSharedParameters()))
                {
                    // This check uses the same table and column as GradeGetNextId, so both calls
                    // agree on which grade numbers are in use.
                    var result = component.CheckIdExistent<int>("Grades",
                        "Grade_No", id);
                    return result;
                }
            }
        }

        // from ResourceInformationService.10.cs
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
        [ApplicationAndUserInformationRequired]
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Position)]
        public int PositionGetNextId()
        {
            using (var entities = new DalnoroEntities())
            using (var positionComponent = new UtilityComponent(entities, GetSharedParameters()))
            {
                // "Position" and "Pos_No" are passed as plain strings, not resolved from the
                // model. Renaming the table or column breaks this only at run time. This call only
                // returns a number and does not reserve it.
                return positionComponent.GetNextId<int>("Position", "Pos_No");
            }
        }

        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Position)]
        [ApplicationAndUserInformationRequired]
        public bool PositionCheckIdExistent(int id)
        {
            using (var entities = new DalnoroEntities())
            using (var positionComponent = new UtilityComponent(entities, GetSharedParameters()))
            {
                // Uses the same table and column strings as PositionGetNextId. Keep the two in
                // step so the number offered as next and the number checked here refer to the same
                // column.
                return positionComponent.CheckIdExistent<int>("Position", "Pos_No", id);
            }
        }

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

        [ApplicationAndUserInformationRequired]
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Service)]
        public int ServiceGetNextId()
        {
            using (var entities = new DalnoroEntities())
            using (var serviceComponent = new UtilityComponent(entities, GetSharedParameters()))
            {
                // "Service" and "ServiceNumber" are raw strings and must match the stored names
                // exactly. The value is only read and is not reserved for a later ServiceAdd.
                return serviceComponent.GetNextId<int>("Service", "ServiceNumber");
            }
        }

        [ApplicationAndUserInformationRequired]
        [DoLogging(
            EnableLogging = true,
            LogEverything = true,
            ActionType = ActionTypeEnumeration.Read,
            EntityType = EntityTypeEnumeration.Service)]
        public bool ServiceCheckIdExistent(int id)
        {
            using (var entities = new DalnoroEntities())
            using (var serviceComponent = new UtilityComponent(entities, GetSharedParameters()))
            {
                // Must use the same table and column strings as ServiceGetNextId so both calls
                // look at the same number.
                return serviceComponent.CheckIdExistent<int>("Service", "ServiceNumber", id);
            }
        }
    }
}
