/*
 * Defines a short message and the outcome of sending it. The result wraps the message it refers to
 * together with a status, a reference id and an error text, and all of these are data members.
 */
using System;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.GeneralDefinitions
{
    [DataContract]
    public class DtoShortMessage
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string ReceiverNumber { get; set; }
        [DataMember]
        public string MessageBody { get; set; }
    }

    [DataContract]
    public class DtoShortMessageSendResult
    {
        [DataMember]
        public DtoShortMessage Message { get; set; }
        [DataMember]
        public OperationResultStatus Status { get; set; }
        /// <summary>
        /// Reference id and error text are separate strings, and nothing here ties either one to a
        /// particular Status value.
        /// </summary>
        [DataMember]
        public string ReferenceId { get; set; }
        [DataMember]
        public string ErrorMessage { get; set; }
    }

}
