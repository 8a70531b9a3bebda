/*
 * Turns a service-call exception into a DalnoroWebException that carries the fault detail's status
 * message, or rethrows the original exception unchanged when it is not a typed operation fault.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Support;

namespace Dalnoro.Web.Assets.ClientsServices
{
    public class BaseService
    {
        public BaseService()
        {

        }

        internal static void TranslateFault(Exception error)
        {
            FaultException<OperationResultInformation> faultException = OperationFaultCaster.As(error);
            // Anything without a typed fault detail propagates as the caller's original exception.
            if (faultException == null || faultException.Detail == null)
                throw error;

            var listOfErrors = new DalnoroWebException();
            listOfErrors.ExceptionMessages = new List<string>();
            // The resulting exception holds exactly one message.
            listOfErrors.ExceptionMessages.Add(faultException.Detail.GetStatusMessage());

            throw listOfErrors;
        }
    }
}
