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

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public DtoMobileCard GetByCardNo(short cardNo)
        {
            // Each call owns its own context and component; both are disposed when the using block
            // ends, even if the component throws.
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

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoWorkflowEmployeeInfoWithRole> GetQualifiedOrDisqualifiedAccessCardEmployee(QualifiedOrDisqualifiedAccessCardEmployeeFilter filter)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (WorkflowCardComponent card = new WorkflowCardComponent(context, CreateSharedParameters()))
                return card.GetQualifiedOrDisqualifiedAccessCardEmployee(filter);
        }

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
        /// shouldInserted selects whether every employee is added to or removed from the card's
        /// no-access list.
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
                return card.GetCommonCardsStatisticsByFilter(cardNo);
        }

        /// <summary>
        /// Copies the no-access list from the source card to the destination card in one component
        /// call.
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

        [ApplicationAndUserInformationRequired]
        public DtoParamFile ParamFileConfigEdit(DtoParamFile entity)
        {
            // A null entity is rejected with EntityIsNull before a context or component is
            // created.
            if (entity == null)
                throw DalnoroDoEvents.ErrorMessage(OperationResultStatus.EntityIsNull);
            using (DalnoroEntities context = new DalnoroEntities())
            using (ParamFileComponent paramFile = new ParamFileComponent(context, CreateSharedParameters()))
            {
                // The DTO is mapped to a BranchConfig for the edit, and the edited entity is
                // mapped back, so the caller gets the saved values rather than its own input.
                return Mapper.Map<BranchConfig, DtoParamFile>(paramFile.ConfigEdit(Mapper.Map<DtoParamFile, BranchConfig>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        public DtoParamFile ParamFileForYearAndMonthWithNearestReplace(List<int> branchCodes, int persianYear, int persianMonth)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (ParamFileComponent paramFile = new ParamFileComponent(context, CreateSharedParameters()))
            {
                PersianDateTime fromDate = new PersianDateTime(persianYear, persianMonth, 1);
                // The last day comes from GetMonthDayCount, not a fixed 30 or 31, so the range
                // covers the whole Persian month; e.g. year 1402, month 12 ends on the day count
                // that method returns for that month.
                PersianDateTime toDate = new PersianDateTime(persianYear, persianMonth, ParamFileComponent.GetMonthDayCount(persianYear, persianMonth));
                var paramFileMonthlies = paramFile.ParamFileMonthlyGetByPersianDateAndBranch(branchCodes, fromDate, toDate);
                var paramFileYearlies = paramFile.ParamFileYearlyGetByPersianDateAndBranch(branchCodes, fromDate, toDate);
                var branchConfigs = paramFile.GetParamFileBranchConfigByBranch(branchCodes);
                // Monthly, yearly and branch-config rows are combined into DTOs and only the first
                // is returned; with several branch codes the rest are dropped, and with no monthly
                // rows the result is null.
                return paramFileMonthlies
                    .ToDtoParamFiles(paramFileYearlies, branchConfigs)
                    .FirstOrDefault();
            }
        }

        [ApplicationAndUserInformationRequired]
        public List<DtoBranchConfigLogo> ParamFileGetLogo(List<int> branchCodes)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (ParamFileComponent paramFile = new ParamFileComponent(context, CreateSharedParameters()))
            {
                // Child branches are included only when the ReturnChildern setting is exactly 1;
                // any other value returns logos for the listed branch codes alone.
                return paramFile.Logo_GetListByBranchCodes(branchCodes, ApplicationSetting.Instance.DalnoroConfig.ReturnChildern == 1)
                    .Select(branchLogo => new DtoBranchConfigLogo(branchLogo.Logo, branchLogo.BranchCode))
                    .ToList();
            }
        }

        /// <summary>
        /// Unlike the other operations this carries no application or user attribute, so it can be
        /// called without that information; it still builds shared parameters for the component.
        /// </summary>
        public DtoDalnoroConfig ParamFileGetDalnoroConfig()
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (ParamFileComponent paramFile = new ParamFileComponent(context, CreateSharedParameters()))
            {
                // The stored configuration row is mapped first, then these fields are overwritten
                // from the application settings, so for them the settings win over the database.
                // Moving the assignments above the Map call would lose them.
                var kare = Mapper.Map<DalnoroConfig, DtoDalnoroConfig>(paramFile.GetById());
                kare.ComputerSalary = ApplicationSetting.Instance.DalnoroConfig.ComputerSalary;
                kare.ArrayKarkard = ApplicationSetting.Instance.DalnoroConfig.ArrayKarkard;
                kare.IsMonthlySalary = ApplicationSetting.Instance.DalnoroConfig.IsMonthlySalary;
                kare.SanadHeader = ApplicationSetting.Instance.DalnoroConfig.SanadHeader;
                kare.SanadVariz = ApplicationSetting.Instance.DalnoroConfig.SanadVariz;
                kare.SanadBardasht = ApplicationSetting.Instance.DalnoroConfig.SanadBardasht;
                kare.IsStrongEmployee = ApplicationSetting.Instance.DalnoroConfig.IsStrongEmployee;
                kare.SanadCalculable = ApplicationSetting.Instance.DalnoroConfig.SanadCalculable;
                return kare;
            }
        }

        #endregion
        #region User

        [ApplicationAndUserInformationRequired]
        public DtoUser UserEdit(DtoUser entity)
        {
            if (entity == null)
                throw DalnoroDoEvents.ErrorMessage(OperationResultStatus.EntityIsNull);
            // Property validation runs before any context is opened, so an invalid entity fails
            // without touching the database.
            DtoValidation.ValidateProperties(entity);
            using (DalnoroEntities context = new DalnoroEntities())
            using (AccountComponent account = new AccountComponent(context, CreateSharedParameters()))
            {
                return Mapper.Map<User, DtoUser>(account.Edit(Mapper.Map<DtoUser, User>(entity)));
            }
        }

        [ApplicationAndUserInformationRequired]
        [PersianTextRequired]
        public List<DtoUser> UserGetList(ServicePredicateBuilder<DtoUser> predicate)
        {
            // A null predicate is rejected up front, since it is cast to the entity type below.
            if (predicate == null)
                throw DalnoroDoEvents.ErrorMessage(OperationResultStatus.PredicateIsNull);
            using (DalnoroEntities context = new DalnoroEntities())
            using (AccountComponent account = new AccountComponent(context, CreateSharedParameters()))
            {
                // The DTO predicate is cast to the User entity type so the filter runs against
                // stored users; the list is then mapped back to DTOs.
                return Mapper.Map<List<User>, List<DtoUser>>(account.GetListByFilter(predicate.Cast<User>()));
            }
        }

        /// <summary>
        /// Only application information is required here, because the caller is not yet a verified
        /// user. Anything other than Successful, including every failure status, becomes false.
        /// </summary>
        [ApplicationRequired]
        public bool UserVerifyInUsernamePasswordModeBoolean(string username, string password)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (AccountComponent account = new AccountComponent(context, CreateSharedParameters()))
                return account.VerifyInUsernamePasswordMode(username, password) == OperationResultStatus.Successful;
        }

        /// <summary>
        /// Same check as the Boolean variant, but the status is returned so the caller can tell the
        /// failure reasons apart.
        /// </summary>
        [ApplicationRequired]
        public OperationResultStatus UserVerifyInUsernamePasswordModeStatus(string username, string password)
        {
            using (DalnoroEntities context = new DalnoroEntities())
            using (AccountComponent account = new AccountComponent(context, CreateSharedParameters()))
                return account.VerifyInUsernamePasswordMode(username, password);
        }

        #endregion
    }
}
