/*
 * Carries one workflow card's settings across a data-contract serialization boundary and has no
 * behavior of its own. Every property is a DataMember, so each property name is also its wire
 * name. The card's type travels as a nested DtoWorkflowCardType object.
 */
namespace Dalnoro.SharedConcepts.WorkflowDto
{
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoWorkflowCard
    {
        [DataMember]
        public short Card_No { get; set; }

        [DataMember]
        public int BranchCode { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Sub_Title { get; set; }

        [DataMember]
        public string OneTitle { get; set; }

        [DataMember]
        public bool Rep_Active { get; set; }

        [DataMember]
        public bool Sys_Active { get; set; }

        [DataMember]
        public int WF_LimitValue { get; set; }

        [DataMember]
        public short R_S_Type { get; set; }

        [DataMember]
        public string ParamName { get; set; }

        [DataMember]
        public string KarkerdName { get; set; }

        [DataMember]
        public string DefaultTitle { get; set; }

        [DataMember]
        public string DefaulSubTitle { get; set; }

        [DataMember]
        public string DefaultOneTitle { get; set; }

        [DataMember]
        public short CardType { get; set; }

        [DataMember]
        public short IsDay { get; set; }

        [DataMember]
        public bool IsCertification { get; set; }

        /// <summary>
        /// This value is nullable, so a card with no value here serializes as null rather than
        /// zero, and readers must check HasValue before using it.
        /// </summary>
        [DataMember]
        public short? WF_CardType { get; set; }

        [DataMember]
        public int? WF_ActionID { get; set; }

        [DataMember]
        public int NotAccessEmployeeCount { get; set; }

        /// <summary>
        /// This nested object is serialized inline with the card. Nothing here creates it, so it
        /// stays null unless the sender sets it.
        /// </summary>
        [DataMember]
        public DtoWorkflowCardType WorkFlowCardType { get; set; }
    }
}
