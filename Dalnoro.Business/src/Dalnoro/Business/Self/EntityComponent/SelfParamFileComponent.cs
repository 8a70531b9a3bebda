/*
 * Builds per-branch menu settings from the cached branch configurations, and forwards logo and
 * monthly or yearly param-file lookups to other components. GetSelfParamFile finds the branch
 * through FilterBranchConfigs, which filters the list from CacheHelper. It then copies the eight
 * SelfMyOwnMenu values into a new SelfParamFile. Each delegating method builds a new helper
 * component per call on this component's database context. Dispose is guarded so that the base is
 * disposed once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.Framework.BusinessBase.Shared.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using ServiceShared;

namespace Dalnoro.Business.Self.EntityComponent
{
    public class SelfParamFileComponent : SelfBaseComponent
    {
        #region Constructor and Dispose
        public SelfParamFileComponent(Data.SelfEntities database, Data.DalnoroEntities dalnoroEntities, global::ServiceShared.SharedParameters sharedParameter)
            : base(database, dalnoroEntities, sharedParameter)
        {
        }

        private bool _disposed;

        protected override void Dispose(bool disposing)
        {
            // A second Dispose call stops here, so base.Dispose is never reached twice.
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            base.Dispose(disposing);
        }

        #endregion

        #region Public (with ref to Communication class)


        public SelfParamFile GetSelfParamFile(int branchCode)
        {
            // FirstOrDefault keeps only the first cache entry with this code, so any duplicates
            // are ignored.
            BranchConfigCache branchConfigs = FilterBranchConfigs(row => row.BranchCode == branchCode).FirstOrDefault();
            // No matching entry makes FirstOrDefault return null, so an unknown branch code fails
            // here with an exception instead of returning an empty object.
            if (branchConfigs == null)
            {
                throw new CustomException(OperationResultStatus.Error);
            }
            SelfParamFile selfParamFile = new SelfParamFile();

            // Only BranchCode and the menu values are set, and any other SelfParamFile members
            // keep their defaults.
            selfParamFile.BranchCode = branchConfigs.BranchCode;
            selfParamFile.MyOwnMenuBranch = branchConfigs.SelfMyOwnMenuBranch;
            selfParamFile.MyOwnMenuOrganize = branchConfigs.SelfMyOwnMenuOrganize;
            selfParamFile.MyOwnMenuBasic = branchConfigs.SelfMyOwnMenuBasic;
            selfParamFile.MyOwnMenuCommunication = branchConfigs.SelfMyOwnMenuCommunication;
            selfParamFile.MyOwnMenuSetting = branchConfigs.SelfMyOwnMenuSetting;
            selfParamFile.MyOwnMenuDefine = branchConfigs.SelfMyOwnMenuDefine;
            selfParamFile.MyOwnMenuAutomation = branchConfigs.SelfMyOwnMenuAutomation;
            selfParamFile.MyOwnMenuOther = branchConfigs.SelfMyOwnMenuOther;

            return selfParamFile;
        }

        /// <summary>
        /// Delegates to FileComponent, which is built on the same Database, DalnoroEntities and
        /// SharedParameter as this component.
        /// </summary>
        public List<BranchLogo> PublicSearchForBranchConfigLogo(List<int> branchCodes)
        {
            return new FileComponent(Database, DalnoroEntities, SharedParameter).PublicSearchForBranchConfigLogo(branchCodes);
        }
        public HoldingLogo PublicSearchForHoldingLogo()
        {
            return new FileComponent(Database, DalnoroEntities, SharedParameter).PublicSearchForHoldingLogo();
        }

        #endregion


        #region Private / Internal

        internal SelfDataOrganizerParamFileMonthly GetParamFileMonthly(int branchCode, int soGholPazir, int soGholMored)
        {
            // Only Database is passed on, while DalnoroEntities and SharedParameter are not used
            // for this lookup.
            return new SelfParamFileDataOrganizerComponent(Database).GetDataOrganizerParamFileMonthly(branchCode, soGholPazir, soGholMored);
        }

        internal SelfDataOrganizerParamFileYearly GetParamFileYearly(int branchCode, int hoFarDay)
        {
            // Same one-shot helper as the monthly lookup, keyed by branch and hoFarDay.
            return new SelfParamFileDataOrganizerComponent(Database).GetDataOrganizerParamFileYearly(branchCode, hoFarDay);
        }
        internal List<BranchConfigCache> FilterBranchConfigs(System.Linq.Expressions.Expression<Func<BranchConfigCache, bool>> match)
        {
            // The expression is compiled on every call and runs in memory over the whole cached
            // list. The result is a new list, which is empty when nothing matches.
            return CacheHelper.PublicGetBranchConfigCaches().Where(match.Compile()).ToList();
        }
        #endregion

    }
}
