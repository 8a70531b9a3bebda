/*
 * Carries one card's settings as a data contract. Every property here is a data member, so the
 * nested card type and workflow card type objects travel with the card when it is serialized.
 */
using Dalnoro.SharedConcepts.WorkflowDto;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// Under DataContract, only members marked DataMember are serialized, so a new property without
    /// that attribute is left out.
    /// </summary>
    [DataContract]
    public class DtoCard : DtoBase
    {
        [DataMember]
        public short Card_No { get; set; }

        [DataMember]
        public string ParamName { get; set; }

        [DataMember]
        public string KarkerdName { get; set; }

        [DataMember]
        public short CardType { get; set; }

        [DataMember]
        public short IsDay { get; set; }

        [DataMember]
        public bool IsCertification { get; set; }

        [DataMember]
        public bool IsDaily { get; set; }

        [DataMember]
        public string DefaultTitle { get; set; }

        [DataMember]
        public string DefaultSubTitle { get; set; }

        [DataMember]
        public string DefaultOneTitle { get; set; }

        [DataMember]
        public int DefaultReportOrder { get; set; }

        [DataMember]
        public short DefaultR_S_Type { get; set; }

        [DataMember]
        public bool DefaultSys_Active { get; set; }

        [DataMember]
        public bool DefaultRep_Active { get; set; }

        /// <summary>
        /// These two are nullable, so a card with no value here sends null instead of zero.
        /// </summary>
        [DataMember]
        public short? WF_CardType { get; set; }

        [DataMember]
        public int? WF_ActionID { get; set; }

        /// <summary>
        /// The nested objects are serialized in full with the card and stay null unless set.
        /// </summary>
        [DataMember]
        public DtoCardType CardTypeInfo { get; set; }

        [DataMember]
        public DtoWorkflowCardType WorkflowCardTypeInfo { get; set; }
    }
}
