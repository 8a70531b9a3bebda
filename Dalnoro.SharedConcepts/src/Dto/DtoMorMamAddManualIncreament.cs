using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// A manual addition to a leave balance for one year and type.
    /// </summary>
    [DataContract]
    public class DtoMorMamAddManualIncreament
    {
        /// <summary>
        /// سال موجودي
        /// </summary>
        [DataMember]
        public byte Year { get; set; }

        /// <summary>
        /// نوع شمول
        /// </summary>
        [DataMember]
        public AddManualIncreamentEnumeration Type { get; set; }

        /// <summary>
        /// مدت عطف
        /// </summary>
        [DataMember]
        public int Duration { get; set; }

        /// <summary>
        /// شرح مشخصات طرف حساب و کسر
        /// </summary>
        [DataMember]
        public string Babat { get; set; }
    }
}
