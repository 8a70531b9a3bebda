using System;
using System.ServiceModel.Channels;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared.ServiceLayerShared;
using ServiceShared.WcfCustomization;
using Xunit;

namespace Dalnoro.Tests.ServiceSharedParts
{
    public class HandleServiceExceptionTests
    {
        /// <summary>
        /// Turns an exception into the fault message the handler provides and reads back its
        /// OperationResultInformation detail. Every fault carries the same action.
        /// </summary>
        private static OperationResultInformation FaultDetail(Exception error)
        {
            Message message = null;
            new HandleServiceExceptionExceptionHandler().ProvideFault(error, MessageVersion.Soap11, ref message);

            Assert.Equal("http://www.service.example/FaultInformation", message.Headers.Action);
            return MessageFault.CreateFault(message, int.MaxValue).GetDetail<OperationResultInformation>();
        }

        [Fact]
        public void ValidationFailureReachesTheCallerWithAllItsStatuses()
        {
            // Constructing this exception throws it, so Assert.Throws is how the test gets the
            // instance.
            var error = Assert.Throws<InputParameterValidationException>(() => new InputParameterValidationException(
                new[] { OperationResultStatus.GeneralAccessDenied, OperationResultStatus.GeneralObjectLogOnFailed }, "no access", "Employee"));

            var detail = FaultDetail(error);

            Assert.Equal(new[] { OperationResultStatus.GeneralAccessDenied, OperationResultStatus.GeneralObjectLogOnFailed }, detail.GetErrors());
            Assert.Equal("no access", detail.ErrorMessage);
            Assert.Equal("Employee", detail.ObjectTypeName);
        }

        [Fact]
        public void InvalidActionAndUnknownFailuresKeepTheFaultShape()
        {
            var invalidAction = Assert.Throws<InvalidActionException>(() => new InvalidActionException(OperationResultStatus.GeneralAccessDenied));
            Assert.Equal(new[] { OperationResultStatus.GeneralAccessDenied }, FaultDetail(invalidAction).GetErrors());

            // An exception of no known kind yields a fault with no statuses and the exception's
            // own message.
            var unknown = FaultDetail(new InvalidOperationException("disk full"));
            Assert.Empty(unknown.GetErrors());
            Assert.Equal("disk full", unknown.ErrorMessage);
        }
    }
}
