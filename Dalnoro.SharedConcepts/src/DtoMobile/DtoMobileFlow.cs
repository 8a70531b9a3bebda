/*
 * Plain data carriers for mobile clients. DtoMobileFlow describes one step of a request's flow,
 * with who sent it, their section and title, and its state. DtoMobileConferment holds a conferment
 * record for data-contract serialization.
 */
using System;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions.WF;

namespace Dalnoro.SharedConcepts.DtoMobile
{
    public class DtoMobileFlow
    {
        #region Props
        public DateTime DateMoveUp { get; set; }
        public long EMP_NO { get; set; }
        public string FromEmpName { get; set; }
        public string FromSection { get; set; }
        public string PosTitle { get; set; }
        /// <summary>
        /// Nullable, so a flow entry may carry no RequestFlowStateEnum value at all.
        /// </summary>
        public RequestFlowStateEnum? Nsatet { get; set; }
        public string FState { get; set; }
        #endregion
    }

    /// <summary>
    /// With [DataContract], DataContractSerializer writes only members tagged [DataMember], so any
    /// untagged property added here would be left out.
    /// </summary>
    [DataContract]
    public class DtoMobileConferment
    {
        
        [DataMember]
        public short WF_CardType { get; set; }
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public int ManagerEmp_No { get; set; }
        [DataMember]
        public int Emp_No { get; set; }
        [DataMember]
        public int Sec_No { get; set; }
        /// <summary>
        /// Nullable, so a conferment may have no action id.
        /// </summary>
        [DataMember]
        public int? ActionID { get; set; }
        [DataMember]
        public DateTime StartDate { get; set; }
        [DataMember]
        public DateTime EndDate { get; set; }
        [DataMember]
        public double PermitValue { get; set; }
        [DataMember]
        public bool Deleted { get; set; }

    }
}
