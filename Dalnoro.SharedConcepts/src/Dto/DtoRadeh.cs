/*
 * Adds an Id, a RadehNumber, a Title string and a BranchCode to what DtoBase carries, all as
 * data-contract members. Title stays null until set.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    [DataContract]
    public class DtoRadeh : DtoBase
    {

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int RadehNumber { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int BranchCode { get; set; }


    }
}
