/*
 * Exposes access-card operations of the workflow service by handing each call to a
 * WorkflowCardComponent. Every method opens its own DalnoroEntities context, builds the component
 * on that context together with CreateSharedParameters(), returns the component's result
 * unchanged, and disposes both objects before returning. No state is kept between calls, so the
 * methods can be called in any order and each one works against a fresh context.
 */
using AutoMapper;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Workflow.EntityComponents;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DtoMobile;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using MD.PersianDateTime;
using ServiceShared.WcfCustomization;
using System.Collections.Generic;
using System.Linq;
using DalnoroEntities = Dalnoro.Data.DalnoroEntities;

namespace Dalnoro.Service
{
    public partial class WorkFlowService : IWorkFlowService
    {
        #region Parse Card SCript

        /// <summary>
        /// Read methods like this one carry PersianTextRequired as well as
        /// ApplicationAndUserInformationRequired. The insert, delete and sync methods carry only
        /// ApplicationAndUserInformationRequired.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoMobileCard GetByCardNo(short cardNo)
        {
            // The nested using blocks dispose the component first and the context second, even
            // when an exception is thrown. The component therefore never outlives the context it
            // was given. The result is computed before either object is disposed.
            using (DalnoroEntities context = new DalnoroEntities())
            using (WorkflowCardComponent card = new WorkflowCardComponent(context, CreateSharedParameters()))
                return card.GetByCardNo(cardNo);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowCard> GetActiveCards()
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (WorkflowCardComponent card = new WorkflowCardComponent(context, CreateSharedParameters()))
                return card.GetActiveCards();
        }

        /// <summary>
        /// The filter is passed through as is, with no null check here. Any handling of empty or
        /// missing filter values is up to the component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowEmployeeInfoWithRole> GetQualifiedOrDisqualifiedAccessCardEmployee(QualifiedOrDisqualifiedAccessCardEmployeeFilter filter)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (WorkflowCardComponent card = new WorkflowCardComponent(context, CreateSharedParameters()))
                return card.GetQualifiedOrDisqualifiedAccessCardEmployee(filter);
        }

        /// <summary>
        /// The key/value list is forwarded unchanged, and the component's boolean result is
        /// returned directly. A null or empty list reaches the component as it is.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool InsertEmployeeNotAccessCard(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (WorkflowCardComponent card = new WorkflowCardComponent(context, CreateSharedParameters()))
                return card.InsertEmployeeNotAccessCard(keyPairValues);
        }

        [ApplicationAndUserInformationRequired]
        public bool DeleteEmployeeNotAccessCard(List<DtoGeneralKeyPairValue> keyPairValues)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (WorkflowCardComponent card = new WorkflowCardComponent(context, CreateSharedParameters()))
                return card.DeleteEmployeeNotAccessCard(keyPairValues);
        }

        /// <summary>
        /// cardNo and shouldInserted are both forwarded unchanged. Which operation runs for each
        /// flag value is decided inside the component.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool InsertOrDeleteAllEmployeeNotAccessCard(short cardNo, bool shouldInserted)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (WorkflowCardComponent card = new WorkflowCardComponent(context, CreateSharedParameters()))
                return card.InsertOrDeleteAllEmployeeNotAccessCard(cardNo, shouldInserted);
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoCommonCardsStatistics> GetCommonCardsStatistics(short cardNo)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (WorkflowCardComponent card = new WorkflowCardComponent(context, CreateSharedParameters()))
                return card.GetCommonCardsStatistics(cardNo);
        }

        /// <summary>
        /// Source and destination card numbers keep their order when passed on, so swapping them at
        /// the call site changes which card is read and which is written.
        /// </summary>
        [ApplicationAndUserInformationRequired]
        public bool SyncEmployeeNotAccessCard(short sourceCard, short destinationCard)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (WorkflowCardComponent card = new WorkflowCardComponent(context, CreateSharedParameters()))
                return card.SyncEmployeeNotAccessCard(sourceCard, destinationCard);
        }

        #endregion
        #region ParamFile

        #endregion
        #region User

        #endregion
    }
}
