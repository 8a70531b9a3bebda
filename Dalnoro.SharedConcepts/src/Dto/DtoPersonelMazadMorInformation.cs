/*
 * Extends kardex summary information with SavedMor, SavedMorType and MandatoryVacation values, and
 * also exposes SavedMorType as an enumeration.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoPersonelMazadMorInformation : DtoKardexSummaryInformation
    {
        [DataMember]
        public short SavedMorType { get; set; }

        [DataMember]
        public int SavedMor { get; set; }

        [DataMember]
        public int MandatoryVacation { get; set; }

        /// <summary>
        /// Casts the stored short directly, so a value with no matching enum member still converts
        /// without error.
        /// </summary>
        public SavedMorTypeEnumeration SavedMorTypeEnum => (SavedMorTypeEnumeration) SavedMorType;
    }
}
