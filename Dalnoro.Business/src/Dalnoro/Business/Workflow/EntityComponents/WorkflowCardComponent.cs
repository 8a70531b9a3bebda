/*
 * Exposes workflow card-type and card operations, adding the current user's branch code to the
 * queries that are branch-scoped. The constructor builds both business objects from one connection
 * string. Each branch-scoped method first reads the user cache through GetCacheUser, then passes
 * its BranchCode along with the caller's arguments. The other methods pass their arguments through
 * unchanged and return the business object's result as is, including the insert, delete and sync
 * calls for employee card-access exclusions. The component's own fields are just the two business
 * objects, so it keeps no per-call state.
 */
using System.Collections.Generic;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using ServiceShared;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    /// <summary>
    /// Card-type and card operations share one connection from GConnection.ConnectionString(),
    /// created once per component instance.
    /// </summary>
    public class WorkflowCardComponent : BaseComponent
    {
        /// <summary>
        /// This field holds the card-type business object; the region below uses
        /// it for card types.
        /// </summary>
        private readonly WorkflowCardTypeBusinessObject _wfCardTypeBusinessObject;
        /// <summary>
        /// This field holds the card business object; the WorkflowCard region
        /// uses it for per-employee card queries.
        /// </summary>
        private readonly WorkflowCardBusinessObject _wfCardBusinessObject;
        
        public WorkflowCardComponent(DalnoroEntities database, SharedParameters sharedParameter) : base(database, sharedParameter)
        {
            var connection = GConnection.ConnectionString();
            _wfCardTypeBusinessObject = new WorkflowCardTypeBusinessObject(connection);
            _wfCardBusinessObject = new WorkflowCardBusinessObject(connection);
        }
        #region  WorkflowCardType

        /// <summary>
        /// Creates a new AccountComponent from this component's Database and SharedParameter and
        /// disposes it as soon as GetUserCache returns. Each branch-scoped method calls this once
        /// per call, so repeated calls read the user cache again each time.
        /// </summary>
        private UserCache GetCacheUser()
        {
            using (var accountComponent = new AccountComponent(Database, SharedParameter))
                return accountComponent.GetUserCache();
        }
        
        
        /// <summary>
        /// The card is resolved for the current user's branch, so the same card number can give
        /// different results per user.
        /// </summary>
        public DtoMobileWfCardType GetWorkflowCard(int cardNo)
        {
            var userData = GetCacheUser();
            return _wfCardTypeBusinessObject.Get(cardNo, userData.BranchCode);
        }

        /// <summary>
        /// This list is not filtered by branch, unlike GetWorkflowCard, so it can include card
        /// types that GetWorkflowCard would resolve differently for a given user.
        /// </summary>
        public List<DtoMobileWfCardType> GetAllWorkflowCardType()
        {
            return _wfCardTypeBusinessObject.GetAllWorkflowCardType();
        }

        public bool UpdateWorkflowCardType(DtoWorkflowCardType wfCardType)
        {
            return _wfCardTypeBusinessObject.UpdateCardType(wfCardType);
        }


        /// <summary>
        /// Filtering, sorting and paging all come from searchInfo as passed. No branch code is
        /// added here, so results do not depend on the calling user.
        /// </summary>
        public List<DtoWorkflowCardType> SearchInWorkflowCardType(PagingData<WorkflowCardTypeFilter,
                                         WorkflowCardTypeSortEnumeration>
                                         searchInfo)
        {
            return _wfCardTypeBusinessObject.SearchWorkflowCardType(searchInfo);
        }

        #endregion

        #region  WorkflowCard
        /// <summary>
        /// Validity is filtered by the caller's branch, not by empNo alone.
        /// </summary>
        public List<DtoMobileCard> GetValidCards(int empNo,bool isDay)
        {
            var userData = GetCacheUser();
            return _wfCardBusinessObject.GetValidCards(empNo, isDay, userData.BranchCode);
        }
        public DtoMobileCard GetByCardNo(short cardNo)
        {
            var userData = GetCacheUser();
            return _wfCardBusinessObject.GetByCardNo(cardNo, userData.BranchCode);
        }


        /// <summary>
        /// Scoped only by the caller's branch and not by employee. Two users in different branches
        /// can therefore get different lists from the same call.
        /// </summary>
        public List<DtoWorkflowCard> GetActiveCards()
        {
            var userData = GetCacheUser();
            return _wfCardBusinessObject.GetActiveCards(userData.BranchCode);
        }

        /// <summary>
        /// Takes empNo as long, while GetValidCards takes int, and adds no branch code to the
        /// lookup.
        /// </summary>
        public DtoWFEmpNotAccessCards GetNotAccessCard(long empNo, int cardNo)
        {
            return _wfCardBusinessObject.GetNotAccessCard(empNo, cardNo);
        }

        public List<DtoWorkflowEmployeeInfoWithRole> GetQualifiedOrDisqualifiedAccessCardEmployee(
            QualifiedOrDisqualifiedAccessCardEmployeeFilter filter)
        {
            return _wfCardBusinessObject.GetQualifiedOrDisqualifiedAccessCardEmployee(filter);
        }

        /// <summary>
        /// The list is forwarded untouched, so how empty or null input is handled is left to the
        /// business object.
        /// </summary>
        public bool InsertEmployeeNotAccessCard(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            return _wfCardBusinessObject.InsertEmployeeNotAccessCard(keyPairValues);
        }

        public bool DeleteEmployeeNotAccessCard(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            return _wfCardBusinessObject.DeleteEmployeeNotAccessCard(keyPairValues);
        }

        /// <summary>
        /// The flag is passed through as given and decides between the bulk insert and the bulk
        /// delete for the card. No branch scoping is added.
        /// </summary>
        public bool InsertOrDeleteAllEmployeeNotAccessCard(short cardNo, bool shouldInserted)
        {
            return _wfCardBusinessObject.InsertOrDeleteAllEmployeeNotAccessCard(cardNo, shouldInserted);
        }

        public List<DtoCommonCardsStatistics> GetCommonCardsStatistics(short cardNo)
        {
            return _wfCardBusinessObject.GetCommonCardsStatistics(cardNo);
        }

        /// <summary>
        /// The two card numbers are passed in the order given, so callers must put the source card
        /// first and the destination card second.
        /// </summary>
        public bool SyncEmployeeNotAccessCard(short sourceCard, short destinationCard)
        {
            return _wfCardBusinessObject.SyncEmployeeNotAccessCard(sourceCard, destinationCard);
        }

        #endregion

    }
}
