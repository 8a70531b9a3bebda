/*
 * Holds one branch's settings for a card (its titles, flags, report order, R_S_Type and
 * WF_LimitValue), alongside the shared NewCard definition in CardInfo. Computed read-only
 * properties turn the stored short codes into enumerations using unchecked casts.
 */
using System;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewBranchCard
    {
        public Int32 Id { get; set; }
        public Int16 Card_No { get; set; }
        public Int32 BranchCode { get; set; }
        public string Title { get; set; }
        public string Sub_Title { get; set; }
        public string OneTitle { get; set; }
        public Boolean Rep_Active { get; set; }
        public Boolean Sys_Active { get; set; }
        public Int32 ReportOrder { get; set; }
        public Int16 R_S_Type { get; set; }
        public Int32 WF_LimitValue { get; set; }

        public NewCard CardInfo { get; set; }

        /// <summary>
        /// Delegates to Utility.GetPropertiesName for this type on each read.
        /// </summary>
        public static string[] OtherSystemRelatedFieldName
        {
            get
            {
                return Utility.GetPropertiesName<NewBranchCard>();
            }
        }

        public static string[] WFRelatedFieldName
        {
            get
            {
                // Returns a fresh array on each read, so a caller that changes it does not affect
                // later readers.
                return new[] { "WF_LimitValue" };
            }
        }

        #region Calculate_Properies

        public RsTypeEnumeration R_S_TypeEnum
        {
            get { return (RsTypeEnumeration)R_S_Type; }  
        }

        public CardNumberEnumeration CardNumberEnum
        {
            get { return (CardNumberEnumeration)Card_No; }
        }

        public CardTimerCounterEnumeration CardTimerOrCounter
        {
            get
            {
                // An R_S_Type of 0 gives Timer, a value equal to ChargeTypeEnumeration.Both gives
                // Both, and every other value gives Counter.
                return R_S_Type == 0
                    ? CardTimerCounterEnumeration.Timer
                    : (R_S_Type == (short) ChargeTypeEnumeration.Both
                        ? CardTimerCounterEnumeration.Both
                        : CardTimerCounterEnumeration.Counter);
            }
        }
        #endregion
    }
}
