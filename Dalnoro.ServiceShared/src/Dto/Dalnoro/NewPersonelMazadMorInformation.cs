/*
 * Extends NewKardexSummaryInformation with saved-time figures, the financial period bounds as
 * PersianDateTime values, and the ids of earlier MazadMor records.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    using System.Collections.Generic;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using MD.PersianDateTime;

    public class NewPersonelMazadMorInformation : NewKardexSummaryInformation
    {
        public short SavedMorType { get; set; }
        public int Saved_More { get; set; }
        public int MandatoryVacation { get; set; }
        public int SumOfPreviousMazadMor { get; set; }
        public PersianDateTime StartDateFinancial { get; set; }
        public PersianDateTime EndDateFinancial { get; set; }
        public List<long> PreviousMazadMorMorMamIds { get; set; }

        /// <summary>
        /// Computed on each read by casting SavedMorType to the enum. There is no setter, so assign
        /// SavedMorType instead. A short with no matching member still casts, to an unnamed enum
        /// value.
        /// </summary>
        public SavedMorTypeEnumeration SavedMorTypeEnum
        {
            get
            {
                return (SavedMorTypeEnumeration)SavedMorType;
            }
        }
    }
}
