/*
 * Extends DtoMor_Mam with the int members RemainTime and SaveTime and an IsChanged bool, all
 * serialized by the data contract.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    [DataContract]
    public class DtoKardexRecord : DtoMor_Mam
    {

        [DataMember]
        public int RemainTime { get; set; }

        [DataMember]
        public int SaveTime { get; set; }

        /// <summary>
        /// Plain property; setting other members leaves it unchanged.
        /// </summary>
        [DataMember]
        public bool IsChanged { get; set; }

    }
}
