using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using Dalnoro.Common;
using ServiceShared.ServiceLayerShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace ServiceShared.WcfCustomization
{
    /// <summary>
    /// Logs every failure and turns each exception into a fault carrying
    /// OperationResultInformation, so callers always get the same fault shape.
    /// </summary>
    public class HandleServiceExceptionExceptionHandler : IErrorHandler
    {

        public bool HandleError(Exception error)
        {
            LoggingSystem.LogError(error);
            // Returning true tells WCF the error has been handled, so the session and instance
            // context are not aborted.
            return true;
        }

        public void ProvideFault(Exception error, MessageVersion ver, ref Message msg)
        {
            // Validation and invalid-action exceptions already carry their own result object,
            // which is sent to the caller as it is.
            InputParameterValidationException inputValidationException = error as InputParameterValidationException;
            if (inputValidationException != null)
            {
                FaultException<OperationResultInformation> exception = new FaultException<OperationResultInformation>(inputValidationException.OperationResult);
                MessageFault msgFault = exception.CreateMessageFault();
                msg = Message.CreateMessage(ver, msgFault, "http://www.service.example/FaultInformation");
                return;
            }

            InvalidActionException invalidActionException = error as InvalidActionException;
            
            if (invalidActionException != null)
            {
                FaultException<OperationResultInformation> exception = new FaultException<OperationResultInformation>(invalidActionException.OperationResult);
                MessageFault msgFault = exception.CreateMessageFault();
                msg = Message.CreateMessage(ver, msgFault, "http://www.service.example/FaultInformation");
                return;
            }

            // A service fault already carries its result object too.
            FaultException<OperationResultInformation> serviceFault = error as FaultException<OperationResultInformation>;
            if (serviceFault != null)
            {
                msg = Message.CreateMessage(ver, serviceFault.CreateMessageFault(), "http://www.service.example/FaultInformation");
                return;
            }

            // Any other exception is logged a second time under this label, on top of the log
            // written in HandleError.
            LoggingSystem.LogError(error, @"Unknown Exception");
            OperationResultInformation operation = new OperationResultInformation();
            // Only the exception message reaches the caller; the stack trace and inner exceptions
            // stay on the server.
            operation.ErrorMessage = error.Message;
            FaultException<OperationResultInformation> exe = new FaultException<OperationResultInformation>(operation);
            MessageFault msgFault2 = exe.CreateMessageFault();
            // All three branches use the same fault action, so clients can match on a single
            // action.
            msg = Message.CreateMessage(ver, msgFault2, "http://www.service.example/FaultInformation");
            
        }
    }
}
