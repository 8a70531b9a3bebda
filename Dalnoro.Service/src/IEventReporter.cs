/*
 * Declares a WCF service contract through which a caller sends a batch of auto-calc event records
 * in one request-reply call that can return an OperationResultInformation fault.
 */
using System.Collections.Generic;
using System.ServiceModel;

using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Service
{
    [ServiceContract(Namespace = "http://contracts.example/IEventReporter", Name = "IEventReporter")]
    public interface IEventReporter
    {
        #region AutoCalc

        [FaultContract(typeof(OperationResultInformation), Namespace = "http://www.dalnoro.example/FaultInformation")]
        [OperationContract]
        void AddEvent(List<DtoAutoCalcEventWithMonthFlag> eventData);

        #endregion
    }
}
