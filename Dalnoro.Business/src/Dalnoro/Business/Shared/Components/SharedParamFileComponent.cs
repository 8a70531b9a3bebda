/*
 * Exposes branch logos, branch configs, short-message config and the holding logo by passing each
 * read or update straight to one business object. Only the constructor taking SharedParameters
 * creates that object, using the connection the base class provides, so members are usable only on
 * instances built that way.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.Framework.BusinessBase.Shared.Dto;
using ServiceShared;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Dalnoro.Business.Shared.Components
{
    public partial class SharedParamFileComponent : SharedBaseComponent
    {
        private readonly SharedParamFileBusinessObject SyncSharedParamFileBusinessObject;

        public SharedParamFileComponent(SharedParameters sharedParameter) : base(sharedParameter)
        {
            // The base constructor has already received sharedParameter when this runs, so
            // GetConnection can rely on it.
            SyncSharedParamFileBusinessObject = new SharedParamFileBusinessObject(GetConnection());
        }

        public SharedParamFileComponent()
        {
        }
         
        #region Branch
        public void UpdateBranchLogo(BranchLogo entity)
        {
            SyncSharedParamFileBusinessObject.UpdateBranchLogo(entity);
        }

        public SharedShortMessageConfig GetShortMessageConfig()
        => SyncSharedParamFileBusinessObject.GetShortMessageConfig();

        #endregion

        #region new Logo

        /// <summary>
        /// The code list passes through unchanged, so empty or null lists are handled by
        /// SearchBranchLogo, not here.
        /// </summary>
        internal List<BranchLogo> GetBranchLogos(List<int> branchCodes)
        => SyncSharedParamFileBusinessObject.SearchBranchLogo(branchCodes);

        ///<summary>  کانفیگ شعب را از کش می خواند  GetBranchconfig  از SyncCache را فراخوانی می کسند به متد     </summary>
        ///<returns>  لیست کانفیگ شعب </returns>
        public List<SharedBranchConfig> GetSharedBranchConfig(List<int> branchCodes)
        => SyncSharedParamFileBusinessObject.SearchBranchConfig(branchCodes);
        #endregion

        #region General 
        /// <summary>
        /// Internal, like GetHoldingLogo, so only this assembly can replace or read the holding
        /// logo.
        /// </summary>
        internal void UpdateHoldingLogo(HoldingLogo newLogo)
        => SyncSharedParamFileBusinessObject.UpdateHoldingLogo(newLogo);


        internal HoldingLogo GetHoldingLogo()
        => SyncSharedParamFileBusinessObject.SearchHoldingLogo();

        #endregion
    }
}
