/*
 * Forwards parameter-file, configuration, logo and logging requests from the web layer to the
 * resource information service client, one client call per method. Most methods wrap the call so
 * that any exception goes to TranslateFault from BaseService, and the method returns null if
 * control comes back. The two methods that change dates first clear the param files held in
 * CachedParams. The logo save and Ramezan edit have no handler, so client exceptions reach the
 * caller.
 */
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using MD.PersianDateTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class ParamFileService : BaseService
    {
        /// <summary>
        /// Every remote call in this class goes through this client, which the constructor
        /// receives.
        /// </summary>
        readonly ResourceInformationServiceClient resourceInformationServiceClient;
        private readonly UserActivityService userActivityService;

        public ParamFileService(ResourceInformationServiceClient resourceInformationServiceClient, UserActivityService userActivityService)
        {
            this.resourceInformationServiceClient = resourceInformationServiceClient;
            this.userActivityService = userActivityService;
        }

        /// <summary>
        /// The services read no message headers, so there are none to add to the call.
        /// </summary>
        private void SetHeaders()
        {
        }

        /// <summary>
        /// Returns the service's param file for the given branches, year and month. On failure it
        /// returns null once TranslateFault returns, so callers must handle null.
        /// </summary>
        public DtoParamFile ParamFileForYearAndMonthWithNearestReplace(List<int> branchCodes, int year, int month)
        {
            try
            {
                SetHeaders();
                return resourceInformationServiceClient.ParamFileForYearAndMonthWithNearestReplace(branchCodes, year, month);
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                return null;
            }
        }

        public async Task<DtoParamFile> ParamFileForYearAndMonthWithNearestReplaceAsync(List<int> branchCodes, int year, int month)
        {
            try
            {
                SetHeaders();
                return await resourceInformationServiceClient.ParamFileForYearAndMonthWithNearestReplaceAsync(branchCodes, year, month);
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                return null;
            }
        }

        /// <summary>
        /// Sends the Persian date to the service as a new kardex start date for all branches.
        /// </summary>
        public async Task ChangeKardexDate(PersianDateTime persianDateTime)
        {
            try
            {
                // The cache is cleared before the remote call, so it is emptied even when that
                // call then throws.
                CachedParams.RemoveParamFiles();
                // ToDateTime converts the Persian calendar value to a Gregorian DateTime before it
                // is sent.
                await resourceInformationServiceClient.GeneralChangeKardexStartDateForAllBranchesAsync(persianDateTime.ToDateTime());
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
            }
        }

        /// <summary>
        /// The async and sync config getters work the same way, and both return null after a
        /// translated fault.
        /// </summary>
        public async Task<DtoDalnoroConfig> GetDalnoroConfigAsync()
        {
            try
            {
                return await resourceInformationServiceClient.ParamFileGetDalnoroConfigAsync();
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                return null;
            }
        }

        public DtoDalnoroConfig GetDalnoroConfig()
        {
            try
            {
                return resourceInformationServiceClient.ParamFileGetDalnoroConfig();
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                return null;
            }
        }

        public DtoBranchConfigLogo ParamFileGetLogo()
        {
            try
            {
                // Asks only for the current user's branch, as a one-item list, and takes the first
                // result. If the client returns null, FirstOrDefault throws, and that exception
                // also goes to TranslateFault.
                return resourceInformationServiceClient.ParamFileGetLogo(new List<int> { SecurityContext.CurrentUser.BranchCode }).FirstOrDefault();
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                return null;
            }
        }

        public DtoBranchConfigLogo ParamFileGetLogoWithOutUserAuthentication(short branchCode)
        {
            try
            {
                // The short branch code is widened to int to fit the client's List<int> parameter.
                // This call takes no user security context, unlike ParamFileGetLogo.
                List<DtoBranchConfigLogo> dtoBranchConfigLogos =
                    resourceInformationServiceClient.ParamFileGetLogoWithoutSecurity(new[] { (int)branchCode }.ToList());
                // The null-conditional operator turns a null list into a null result instead of an
                // exception.
                return dtoBranchConfigLogos?.FirstOrDefault();
            }
            catch (Exception)
            {
                // Every exception is swallowed here without TranslateFault, so a failure looks the
                // same as having no logo.
                return null;
            }
        }

        /// <summary>
        /// There is no try/catch and no cache clearing, so client exceptions pass straight to the
        /// caller.
        /// </summary>
        public async Task ParamFileSaveLogo(DtoBranchConfigLogo dtoBranchConfigLogo)
        {
            await resourceInformationServiceClient.ParamFileSaveLogoAsync(dtoBranchConfigLogo);
        }

        /// <summary>
        /// The second Ramezan range is optional, and its null dates are passed through unchanged.
        /// The cache is cleared before the call, and any exception from the client is left to the
        /// caller.
        /// </summary>
        public async Task ParamFileEditRamezanDatesAsync(int branchCode, int persianYear, DateTime startDateOfRamezan, DateTime endDateOfRamezan, DateTime? startDateOfRamezan2, DateTime? endDateOfRamezan2)
        {
            CachedParams.RemoveParamFiles();
            await resourceInformationServiceClient.ParamFileEditRamezanDatesAsync(branchCode, persianYear, startDateOfRamezan, endDateOfRamezan, startDateOfRamezan2, endDateOfRamezan2);
        }

        /// <summary>
        /// Returns the logging configuration as a DtoDalnoroConfig, the same type as the general
        /// config, or null after a translated fault.
        /// </summary>
        public DtoDalnoroConfig ParamFileGetLoggingConfiguration()
        {
            try
            {
                return resourceInformationServiceClient.ParamFileGetLoggingConfiguration();
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                return null;
            }
        }

        public async Task<DtoDalnoroConfig> ParamFileGetLoggingConfigurationAsync()
        {
            try
            {
                return await resourceInformationServiceClient.ParamFileGetLoggingConfigurationAsync();
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                return null;
            }
        }

        /// <summary>
        /// Has no return value, so a fault that TranslateFault does not rethrow leaves the caller
        /// unaware that the update failed.
        /// </summary>
        public void ParamFileUpdateLoggingConfiguration(DtoDalnoroConfig config)
        {
            try
            {
                resourceInformationServiceClient.ParamFileUpdateLoggingConfiguration(config);
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
            }
        }

        public async Task ParamFileUpdateLoggingConfigurationAsync(DtoDalnoroConfig config)
        {
            try
            {
                await resourceInformationServiceClient.ParamFileUpdateLoggingConfigurationAsync(config);
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
            }
        }

        /// <summary>
        /// Returns null after a translated fault, not an empty list, so callers must check for null
        /// before iterating.
        /// </summary>
        public List<DtoLoggingStatistics> GetLoggingStatistics()
        {
            try
            {
                return resourceInformationServiceClient.GetLoggingStatistics();
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                return null;
            }
        }
        /// <summary>
        /// Async twin of GetLoggingStatistics, with the same null-on-fault result.
        /// </summary>
        public async Task<List<DtoLoggingStatistics>> GetLoggingStatisticsAsync()
        {
            try
            {
                return await resourceInformationServiceClient.GetLoggingStatisticsAsync();
            }
            catch (Exception exp)
            {
                TranslateFault(exp);
                return null;
            }
        }
    }
}
