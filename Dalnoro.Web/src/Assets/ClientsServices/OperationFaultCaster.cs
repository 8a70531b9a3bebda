using System;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Assets.ClientsServices
{
    /// <summary>
    /// Picks out the fault a service sends with its operation result; any other error gives null.
    /// </summary>
    internal static class OperationFaultCaster
    {
        internal static FaultException<OperationResultInformation> As(Exception error)
        {
            return error as FaultException<OperationResultInformation>;
        }
    }
}
