using AutoMapper;
using Dalnoro.Common.Predicate;
using Dalnoro.ServiceProxy.HardwareServiceReference;
using Dalnoro.ServiceProxy.MonitoringServiceReference;
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Web.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Dalnoro.Web.Assets.ClientsServices
{
    // Stays out of the build: both read or set the Online_Attendance application bit, which the licence gives and ApplicationEnum does not hold here.
    public partial class MonitoringService
    {
        public async Task<bool> HasAutoCollectSystem()
        {

            try
            {
                var task = _resourceInformationServiceClient.GetSoftwareInformationAsync();
                var applicationInfo = await task;

                // Automatic collection counts as installed only when the licensed applications
                // include the Online_Attendance flag.
                return applicationInfo.ValidApplications.HasFlag(DalnoroDefinitions.ApplicationEnum.Online_Attendance);

            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                // The page treats a failed lookup the same as a system without automatic
                // collection.
                return false;
            }
        }

        public async Task ActivationAutoCollectAsync(bool isActive)
        {

            try
            {
                // The switch applies only to the current user's branch; a failure is passed to
                // TranslateFault and never reaches the caller.
                var task = _monitoringService.ActivationAutoCollectAsync(SecurityContext.CurrentUser.BranchCode,
                    isActive, DalnoroDefinitions.ApplicationEnum.Online_Attendance);

                await task;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
            }
        }
    }
}
