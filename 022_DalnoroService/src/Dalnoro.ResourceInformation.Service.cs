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

namespace Dalnoro.Service
{
    [ServiceBehavior(Name = "IResourceInformationService",
    Namespace = "http://www.vendor-portal.example/IResourceInformationService", InstanceContextMode = InstanceContextMode.PerCall,
    ConcurrencyMode = ConcurrencyMode.Multiple)]
    [HandleServiceException]
    public partial class ResourceInformationService : IResourceInformationService, IActivityLogger
    {
        public ResourceInformationService()
        {

        }

        #region Branch Activity Logger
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
        #endregion
     
        #region Grade Activity Logger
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
                    var result = Mapper.Map<List<Grade>, List<DtoGrade>>(component.GradeGetList(predicate.Cast<Grade>()));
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
                    var result = Mapper.Map<List<Grade>, List<DtoGradeSummaryInformation>>(component.GradeGetList(predicate.Cast<Grade>()));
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
                    var result = component.GradeGetCount(predicate.Cast<Grade>());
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
                    component.GradeDelete(gradeNumber);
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

        #endregion
    }
}
