namespace Dalnoro.Service
{
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using global::ServiceShared.WcfCustomization;

    using Dalnoro.Common;
    using Dalnoro.ServiceShared;
    using Dalnoro.ServiceShared.Dto.Dalnoro;
    using Dalnoro.SharedConcepts.Dto;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, Namespace = "http://www.services.example/IEventReporter", ConcurrencyMode = ConcurrencyMode.Multiple, Name = "IEventReporter")]
    [HandleServiceException]
    public partial class EventReporter
    {
    }
}
