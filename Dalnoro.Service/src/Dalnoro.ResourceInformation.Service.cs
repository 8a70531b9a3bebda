/*
 * Exposes branch and grade operations as a per-call WCF service, so no state survives between
 * requests. Each operation opens its own DalnoroEntities context and builds a component on it with
 * GetSharedParameters(). Both are disposed when the call returns. The ID helpers pass a table name
 * and key column to UtilityComponent. Grade search, count and delete go through GradeComponent,
 * and search results are mapped to DTOs with AutoMapper.
 */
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
    public partial class ResourceInformationService : IResourceInformationService
    {
        /// <summary>
        /// Has nothing to initialise because the class declares no fields here, and per-call
        /// instancing builds a new instance for every request.
        /// </summary>
        public ResourceInformationService()
        {
        }

        #region Branch Activity Logger

        /// <summary>
        /// Returns the next ID that UtilityComponent reports for the BranchCode column of the
        /// Branches table, as an int.
        /// </summary>
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.ResourceInformationBranch)]
        [ApplicationAndUserInformationRequired]
        public int BranchGetNextId()
        {
            // The nested using blocks dispose the component first and then the context, so the
            // component never outlives the context it was given.
            using (var context = new DalnoroEntities())
            {
                using (var component = new UtilityComponent(context, GetSharedParameters()))
                {
                    return component.GetNextId<int>("Branches", "BranchCode");
                }
            }
        }
        /// <summary>
        /// Reports whether the given id is already present in Branches.BranchCode. It uses the same
        /// table and column pair as BranchGetNextId, so a change to one should be made to both.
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
        #endregion
     
        #region Grade Activity Logger

        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.ResourceInformationGrade)]
        [PersianTextRequired]
        [ApplicationAndUserInformationRequired]
        public List<DtoGrade> GradeGetList(ServicePredicateBuilder<DtoGrade> predicate)
        {
            // A null predicate is rejected with InsufficientInformation before any context is
            // opened, so no database work is done for it.
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.InsufficientInformation);

            using (var context = new DalnoroEntities())
            {
                using (var component = new GradeComponent(context, GetSharedParameters()))
                {
                    // Cast<Grade>() turns the DTO-typed filter into an entity-typed one for
                    // SearchGrade. The resulting List<Grade> is mapped to DtoGrade while both
                    // using blocks are still open.
                    return Mapper.Map<List<Grade>, List<DtoGrade>>(component.SearchGrade(predicate.Cast<Grade>()));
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
                    // Runs the same SearchGrade query as GradeGetList and differs only in the
                    // mapping target, which is DtoGradeSummaryInformation instead of DtoGrade.
                    return Mapper.Map<List<Grade>, List<DtoGradeSummaryInformation>>(component.SearchGrade(predicate.Cast<Grade>()));
                }
            }
        }
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        [DoLogging(EnableLogging = true, LogEverything = true, ActionType = ActionTypeEnumeration.Read, EntityType = EntityTypeEnumeration.ResourceInformationGrade)]
        public int GradeGetCount(ServicePredicateBuilder<DtoGrade> predicate)
        {
            // Uses the same null guard as the list operations, so a count request with no filter
            // fails in the same way.
            if (predicate == null)
                throw HandleServiceException(OperationResultStatus.InsufficientInformation);

            using (var context = new DalnoroEntities())
            {
                using (var component = new GradeComponent(context, GetSharedParameters()))
                {
                    // Casts the predicate the same way as the list operations, so for one filter
                    // the count and the list use the same conditions.
                    return component.SearchGradeCount(predicate.Cast<Grade>());
                }
            }
        }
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
                    // The "Grades" and "Grade_No" strings must match the pair used in
                    // GradeCheckIdExistent, or the two helpers would refer to different keys.
                    return component.GetNextId<int>("Grades", "Grade_No");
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
                    // Checks the same Grades.Grade_No pair that GradeGetNextId reads from.
                    var result = component.CheckIdExistent<int>("Grades",
                        "Grade_No", id);
                    return result;
                }
            }
        }
        #endregion
    }
}
