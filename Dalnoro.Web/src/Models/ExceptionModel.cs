/*
 * Holds a plain exception, an untyped WCF fault and a fault typed with OperationResultInformation
 * in three separate, independently settable slots.
 */
using System;
using System.ServiceModel;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Web.Models
{
    public class ExceptionModel
    {
        public Exception Exception { get; set; }

        public FaultException FaultException { get; set; }

        public FaultException<OperationResultInformation> OperationResult { get; set; }
    }
}
