/*
 * Describes one item tied to a reception, with a count, a description, optional image bytes and an
 * exit time. It can also carry the related person and reception objects in full.
 */
namespace Dalnoro.SharedConcepts.Dto
{

    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class DtoIncludedItem
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int ReceptionId { get; set; }

        [DataMember]
        public string NId { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// The image bytes are serialized inside the record itself, so a large image makes every
        /// message that carries it larger.
        /// </summary>
        [DataMember]
        public byte[] Image { get; set; }

        [DataMember]
        public DateTime? ExitDateTime { get; set; }

        [DataMember]
        public bool ShouldBeDeleted { get; set; }

        [DataMember]
        public DtoPerson Person { get; set; }

        /// <summary>
        /// ReceptionId and Reception are separate members, and nothing here keeps them consistent.
        /// </summary>
        [DataMember]
        public DtoReception Reception { get; set; }
    }
}
