/*
 * Holds five independent bool switches named Load*. Each is false on a new instance and when
 * absent from the serialized data, and the type itself acts on none of them.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    [DataContract]
    public class DtoDataOrganizerConfiguration
    {

        [DataMember]
        public bool LoadDataFile { get; set; }

        [DataMember]
        public bool LoadMorMam { get; set; }

        [DataMember]
        public bool LoadOvers { get; set; }

        [DataMember]
        public bool LoadEmployeeYearSpecs { get; set; }

        [DataMember]
        public bool LoadEmployeeOtherInfo { get; set; }

    }
}
