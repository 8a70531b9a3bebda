/*
 * Describes a card definition shared across branches: parameter names, default titles, report
 * order and flags that mirror NewBranchCard's per-branch fields, type codes, and optional workflow
 * links with their NewCardType and NewWorkflowCardType details. Computed properties reinterpret
 * the stored short codes as enumerations.
 */
using System;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewCard
    {
        public Int16 Card_No { get; set; }
        public string ParamName { get; set; }
        public string KarkerdName { get; set; }
        public string DefaultTitle { get; set; }
        public string DefaultSubTitle { get; set; }
        public string DefaultOneTitle { get; set; }
        public Int32 DefaultReportOrder { get; set; }
        public Int16 CardType { get; set; }
        public Int16 IsDay { get; set; }
        public Boolean IsCertification { get; set; }
        public Int16 DefaultR_S_Type { get; set; }
        public Boolean DefaultSys_Active { get; set; }
        public Boolean IsDaily { get; set; }
        public Boolean DefaultRep_Active { get; set; }

        /// <summary>
        /// These two workflow codes are nullable and may be absent, while every other code here
        /// always holds a value.
        /// </summary>
        public Nullable<Int16> WF_CardType { get; set; }
        public Nullable<Int32> WF_ActionID { get; set; }

        public NewCardType CardTypeInfo { get; set; }
        public NewWorkflowCardType WorkflowCardTypeInfo { get; set; }

        #region Calculate_Properies

        public PermitTypeEnumeration PermitTypeEnum
        {
            // PermitTypeEnum and CardTypeEnum both read the same CardType code, so one stored
            // value is seen through two enumerations.
            get { return (PermitTypeEnumeration)CardType; }
        }

        public CardTypeEnumeration CardTypeEnum
        {
            get { return (CardTypeEnumeration)CardType; }
        }

        public RsTypeEnumeration DefaultR_S_TypeEnum
        {
            get { return (RsTypeEnumeration)DefaultR_S_Type; }
        }

        public CardTimerCounterEnumeration CardTimeOrCounterBaseOnIsDayOnlyEnum
        {
            // Casts IsDay directly, whereas NewBranchCard.CardTimerOrCounter derives its value
            // from rules on R_S_Type.
            get { return (CardTimerCounterEnumeration)IsDay; }
        }
        #endregion
    }
}
