/*
 * Turns a raw device error code into an OperationResultStatus chosen by producer and enrollment
 * standard, then raises it as InputParameterValidationException. Statuses mapped to
 * NotImplementException are also written to the console.
 */
using ServiceShared.ServiceLayerShared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
namespace SelleZo.ServiceShared
{
    public class LogManagement
    {
        public LogManagement()
        {
        }

        /// <summary>
        /// Never returns normally despite its return type, because it always throws. Example:
        /// errorResult 5 with anyMessage "x" gives "Error Main Value 5 ,Error Message  x", with two
        /// spaces because the message slot is filled with an empty string.
        /// </summary>
        public static InputParameterValidationException MapErrorThrowException(int errorResult, ProducerEnumeration producer, EnrollStandardEnumeration enrollStandard, string anyMessage = "")
        {
            var error = MapEnumeErrors(errorResult, producer, enrollStandard);
            var message = string.Format("Error Main Value {0} ,Error Message {1}", errorResult, "") + " " + anyMessage;
            if (error == OperationResultStatus.NotImplementException)
            {
                Console.WriteLine(message);
            }
            throw new InputParameterValidationException(error, message);
        }
    }
}
