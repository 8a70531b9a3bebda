/*
 * Carries an outgoing message's subject, body, a list of identifying items and a SendSms flag as a
 * serializable contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.GeneralDefinitions
{
    [DataContract]
    public class DtoShortMessageContent
    {
        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        [DataMember]
        public List<string> IdentifyItemsList { get; set; }
        [DataMember]
        public string MessageBody { get; set; }
        [DataMember]
        public string Subject { get; set; }
        [DataMember]
        public bool SendSms { get; set; }

    }
}
