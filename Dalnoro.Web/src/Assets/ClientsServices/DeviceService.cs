/*
 * Wraps a hardware service client with device-related operations: counting and listing devices,
 * looking one up by number, saving, and reading employee summaries, templates and clock user
 * records. Each method builds or passes on a predicate and delegates to the client. The
 * synchronous methods catch any exception, hand it to TranslateFault, and return a default value:
 * zero, an empty list or an empty DTO. The async methods have no handler, so failures reach the
 * caller.
 */
namespace Dalnoro.Web.Assets.ClientsServices
{
    #region Using
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading.Tasks;
    using Dalnoro.Common.Predicate;
    using Dalnoro.ServiceProxy.HardwareServiceReference;
    using Dalnoro.SharedConcepts.Dto;

    #endregion

    public partial class DeviceService : BaseService
    {
        #region Variables

        /// <summary>
        /// The client passed to the constructor; every method here delegates to it.
        /// </summary>
        private readonly HardwareServiceClient hardwareClient;
        private readonly string cacheKeyPrefix = "DeviceSpecialCard";

        #endregion Variables

        #region Constructor

        public DeviceService(HardwareServiceClient hardwareServiceClient)
        {
            hardwareClient = hardwareServiceClient;
        }

        #endregion Constructor

        #region Methods

        public int DeviceGetCount(ServicePredicateBuilder<DtoDevice> servicePredicateBuilder)
        {
            try
            {
                // Blocking on Result means a failed call arrives as an AggregateException, and
                // that is what TranslateFault receives before the method returns 0.
                return hardwareClient.DeviceGetCountAsync(servicePredicateBuilder).Result;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return 0;
            }
        }

        public async Task<List<DtoDevice>> DeviceGetListAsync(
            ServicePredicateBuilder<DtoDevice> servicePredicateBuilder)
        {
            // Replaces any includes the caller already set on the builder with Product alone, and
            // changes the caller's builder object itself.
            servicePredicateBuilder.IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoDevice, object>>>
            {
                q => q.Product
            };
            var result = await hardwareClient.DeviceGetListAsync(servicePredicateBuilder);

            return result;
        }
        public async Task<List<DtoDevice>> DevicesGetAllAsync()
        {
            // The always-true criteria matches every device, but unlike DevicesGetAll it adds no
            // Product include.
            var result = await hardwareClient.DeviceGetListAsync(new ServicePredicateBuilder<DtoDevice> { Criteria = Criteria<DtoDevice>.True() });
            return result;
        }

        public List<DtoDevice> DevicesGetAll()
        {
            try
            {
                // Uses the same match-all criteria as DevicesGetAllAsync but also loads Product,
                // through the blocking client call.
                var servicePredicateBuilder = new ServicePredicateBuilder<DtoDevice>
                {
                    Criteria = Criteria<DtoDevice>.True(),
                    IncludedNavigationPropertiesExpression = new List<Expression<Func<DtoDevice, object>>>
                    {
                        q => q.Product
                    }
                };
                return hardwareClient.DeviceGetList(servicePredicateBuilder);
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return new List<DtoDevice>();
            }
        }

        public async Task<DtoDevice> GetDeviceByNumberAsync(int deviceCode)
        {
            // Narrows the match-all criteria to DeviceNumber equal to deviceCode and takes the
            // first result. For example, deviceCode 7 yields the first device numbered 7, or null
            // when none matches.
            var result = (await hardwareClient.DeviceGetListAsync(new ServicePredicateBuilder<DtoDevice> { Criteria = Criteria<DtoDevice>.True().And(q => q.DeviceNumber, OperatorEnum.Equal, deviceCode) })).FirstOrDefault();

            return result;
        }

        public async Task<DtoDevice> SaveDeviceAsync(DtoDevice dtoDevice, bool edit)
        {
            // If edit is true, the DTO goes to DeviceEditAsync, otherwise to DeviceAddAsync, and
            // the DTO the service returns is passed back.
            return edit ? await hardwareClient.DeviceEditAsync(dtoDevice) : await hardwareClient.DeviceAddAsync(dtoDevice);
        }

        public List<DtoEmployeeSummaryInformation> DeviceGetAllEmployeeSummaryInfo(List<int> deviceNumbers)
        {
            try
            {
                var result = hardwareClient.DeviceGetAllEmployeeSummaryInfo(deviceNumbers);

                // Flattens each device's summary list into one list, then drops entries that are
                // equal under the DTO's own equality. For example, two devices with three entries
                // each give at most six results.
                return result
                    .SelectMany(clockEmployeeSummaryInfo => clockEmployeeSummaryInfo.EmployeeSummaryInfo)
                    .Distinct()
                    .ToList();
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return new List<DtoEmployeeSummaryInformation>();
            }
        }


        public List<DtoClockEmployeeSummaryInfo> GetAllDeviceEmployeeSummaryInfo(List<int> deviceNumbers)
        {
            try
            {
                // Keeps the per-device grouping that DeviceGetAllEmployeeSummaryInfo flattens.
                var result = hardwareClient.DeviceGetAllEmployeeSummaryInfo(deviceNumbers);
                return result;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return new List<DtoClockEmployeeSummaryInfo>();
            }
        }

        public DtoClockEmployeeSummaryInfo DeviceGetAllEmployeeSummaryInfoWithTemplateStatus(int deviceNumer)
        {
            try
            {
                var result = hardwareClient.DeviceGetAllEmployeeSummaryInfoWithTemplateStatus(deviceNumer);
                return result;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                // On failure the caller gets a new empty DTO rather than null.
                return new DtoClockEmployeeSummaryInfo();
            }
        }

        public List<DtoEmployeeTemplate> EmployeeTemplateGetList(
            ServicePredicateBuilder<DtoEmployeeTemplate> servicePredicate)
        {
            try
            {
                // The predicate is passed through unchanged, with no includes added here.
                var result = hardwareClient.EmployeeTemplateGetList(servicePredicate);
                return result;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return new List<DtoEmployeeTemplate>();
            }
        }

        public List<DtoClockUserInfo> DeviceGetClockUserInfos(int Emp_No, int? Device_No = null)
        {
            try
            {
                // Device_No defaults to null and is forwarded as given.
                var result = hardwareClient.DeviceGetClockUserInfos(Emp_No, Device_No);
                return result;
            }
            catch (Exception exception)
            {
                TranslateFault(exception);
                return new List<DtoClockUserInfo>();
            }
        }


        #endregion Methods
    }
}
