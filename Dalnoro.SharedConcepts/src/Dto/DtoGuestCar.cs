/*
 * Carries one car record tied to a reception through ReceptionId. It holds the plate as text and
 * as separate parts, plus descriptive fields, enumerated type and usage, and an exit time.
 */
namespace Dalnoro.SharedConcepts.Dto
{

    using System;
    using System.Runtime.Serialization;

    using Dalnoro.SharedConcepts.DalnoroDefinitions;

    [DataContract]
    public class DtoGuestCar
    {

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int ReceptionId { get; set; }

        [DataMember]
        public string PlateText { get; set; }

        /// <summary>
        /// Each plate part is nullable so it can be left unset, and nothing here keeps the parts in
        /// step with PlateText.
        /// </summary>
        [DataMember]
        public int? First { get; set; }

        [DataMember]
        public string Middle { get; set; }

        [DataMember]
        public int? Third { get; set; }

        [DataMember]
        public short? Iran { get; set; }

        [DataMember]
        public string Color { get; set; }

        [DataMember]
        public string Brand { get; set; }

        /// <summary>
        /// These enums are nullable, so an unset value stays null rather than defaulting to the
        /// enumeration's zero value.
        /// </summary>
        [DataMember]
        public CarTypeEnumeration? Type { get; set; }

        [DataMember]
        public CarUsageEnumeration? Usage { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime? ExitDateTime { get; set; }

        [DataMember]
        public bool ShouldBeDeleted { get; set; }
    }
}
