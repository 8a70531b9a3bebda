using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.SelfDto
{
    /// <summary>
    /// Data contract for one section. TFather and ManagerEmp_No are nullable, so a section may have
    /// no parent section and no manager; Sec_No and BranchCode are always sent, defaulting to 0
    /// when unset.
    /// </summary>
    [DataContract]
    public class DtoSelfSection
    {
        /// <summary>
        /// شماره بخش
        /// </summary>
        [DataMember]
        public int Sec_No { get; set; }

        /// <summary>
        /// عنوان بخش
        /// </summary>
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// شماره بخش بالاسری
        /// </summary>
        [DataMember]
        public int? TFather { get; set; }

        /// <summary>
        /// شماره شعبه
        /// </summary>
        [DataMember]
        public int BranchCode { get; set; }

        /// <summary>
        /// شماره مدیر بخش
        /// </summary>
        [DataMember]
        public int? ManagerEmp_No { get; set; }

        /// <summary>
        /// شماره محلی تلفن
        /// </summary>
        [DataMember]
        public string LocalTel { get; set; }
    }
}
