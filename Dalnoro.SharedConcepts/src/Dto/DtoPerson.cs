/*
 * Defines the serialized shape of a person: national and display names, gender, mobile number, and
 * a boolean IsBl paired with a BlReason text.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoPerson
    {
        [DataMember]
        public string NId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Family { get; set; }

        /// <summary>
        /// FullName is a separate property, and nothing here builds it from Name and Family.
        /// </summary>
        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public GenderEnumeration Gender { get; set; }

        [DataMember]
        public string Mobile { get; set; }

        [DataMember]
        public bool IsBl { get; set; }

        [DataMember]
        public string BlReason { get; set; }
    }
}
