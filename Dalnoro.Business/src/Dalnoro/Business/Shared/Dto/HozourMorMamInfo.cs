/*
 * Records one MorMam entry for an employee across a start and end Persian date. The raw short Type
 * is exposed again as a typed enum.
 */
using MD.PersianDateTime;

using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Shared.Dto
{
    public class HozourMorMamInfo
    {
        #region ================================= Propery ==================================
        public long                                     Emp_No { get; set; }
        public PersianDateTime                          S_Date { get; set; }
        public PersianDateTime                          E_Date { get; set; }
        public short                                    Type { get; set; }
        #endregion
        #region =============================== Derive Propery =============================
        /// <summary>
        /// Computed on each read by a plain cast from Type, so it always tracks Type; a Type with
        /// no matching enum member still casts and yields an unnamed value.
        /// </summary>
        public CardNumberEnumeration                    MorMamTypeEnum => (CardNumberEnumeration)Type;
        #endregion
    }
}
