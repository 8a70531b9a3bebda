/*
 * Reports settings read from the resource information service: which applications and additional
 * services are enabled, the software type, the organization name and the serial number. Nearly
 * every public member reads one DTO through GetSoftwareInformation. That DTO is fetched on first
 * use and then kept for the life of the instance, so later server-side changes are not seen until
 * a new instance is made. IsServiceOnline is the exception: it calls the client directly on every
 * call and caches nothing.
 */
using Dalnoro.ServiceProxy.ResourceInformationService;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public partial class SoftwareInformationService : BaseService
    {
        private readonly ResourceInformationServiceClient _service;
        private string _softwareSerialNumber;
        private DtoSoftwareInformation _softwareInformation;

        public SoftwareInformationService(ResourceInformationServiceClient resourceInformationServiceClient)
        {
            _service = resourceInformationServiceClient;
        }

        public bool IsServiceOnline()
        {
            try
            {
                // The result is discarded and not cached; only whether the call throws decides the
                // answer, and any exception means offline.
                _service.GetSoftwareInformation();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// HasFlag is true only when every bit of the given enum value is also set in
        /// ValidApplications.
        /// </summary>
        public bool HasWorkFlow() => GetSoftwareInformation().ValidApplications.HasFlag(ApplicationEnum.WebWorkflow);
        public bool HasSelfConnected() => GetSoftwareInformation().ValidApplications.HasFlag(ApplicationEnum.Self);

        public SoftwareTypeEnumeration GetSoftwareType() => GetSoftwareInformation().SoftwareType;


        /// <summary>
        /// Same bit test as above, but against ActiveService.
        /// </summary>
        public bool HasAccessPayrollService() => GetSoftwareInformation().ActiveService.HasFlag(AdditionalServiceEnumeration.PayrollService);
        public bool HasAccessReceptionService() => GetSoftwareInformation().ActiveService.HasFlag(AdditionalServiceEnumeration.ReceptionService);
        public bool HasAccessLocationService() => GetSoftwareInformation().ActiveService.HasFlag(AdditionalServiceEnumeration.LocationService);
        public bool HasAccessSmsService() => GetSoftwareInformation().ActiveService.HasFlag(AdditionalServiceEnumeration.SmsService);

        public string GetOrganizationName() => GetSoftwareInformation().OrganizationName;
        public AdditionalServiceEnumeration GetActiveService() => GetSoftwareInformation().ActiveService;

        /// <summary>
        /// The information is read from the service once per instance.
        /// </summary>
        private DtoSoftwareInformation GetSoftwareInformation()
        {
            // If the client returns null, nothing is cached and the next call asks the service
            // again.
            return _softwareInformation ?? (_softwareInformation = _service.GetSoftwareInformation());
        }

        public string GetSerialNumber()
        {
            // The string is cached separately from the DTO; an empty or whitespace result is
            // rebuilt on each call, though from the cached DTO.
            if (!string.IsNullOrWhiteSpace(_softwareSerialNumber)) return _softwareSerialNumber;

            _softwareSerialNumber = GetSoftwareInformation().SerialNumber.ToString();
            return _softwareSerialNumber;
        }
    }
}
