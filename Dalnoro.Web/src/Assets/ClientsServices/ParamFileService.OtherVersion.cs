using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace Dalnoro.Web.Assets.ClientsServices
{
    // Stays out of the build: the activity it writes names UserActivityType and UserActivityMenu
    // (menu codes of another version that nothing here declares).
    public partial class ParamFileService
    {
        /// <summary>
        /// There is no try/catch here, so a service fault propagates to the caller and no activity
        /// is recorded. The activity is written only after ParamFileSaveAsync completes, and
        /// savedParam is not used.
        /// </summary>
        public async Task SaveParamFile(DtoParamFile dtoParamFile)
        {
            // The cache is cleared before the save, even if the save then fails. Stale entries can
            // never outlive a successful save.
            CachedParams.RemoveParamFiles();
            var savedParam = await resourceInformationServiceClient
                .ParamFileSaveAsync(dtoParamFile);
            // EntityId packs year and month into one number. For example, year 1402 and month 7
            // give 140207. This stays unique only while Month is below 100.
            var activity = new DtoUserActivity
            {
                ActionType = (int)UserActivityType.Update,
                EntityType = "ParamFile",
                EntityId = dtoParamFile.Year * 100 + dtoParamFile.Month,
                MenuCode = (int)UserActivityMenu.ParamFile
            };
            await userActivityService.SaveAsync(activity);
        }
    }
}
