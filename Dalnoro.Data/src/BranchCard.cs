/*
 * Links a Card to a Branch with per-branch titles, active flags, report order and limit values.
 * The raw short and int columns are also exposed through read-only enum views. For cards whose
 * Card_No is CardTimer or CardCounter, WF_LimitValue is read as a timer or counter kind instead of
 * a plain number. Two static properties return field-name lists: one with all twelve stored
 * columns and one with only the limit column.
 */
#region

using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

#endregion

// ReSharper disable once CheckNamespace
namespace Dalnoro.Data
{
    public class BranchCard : EntityBaseType
    {
        #region Constructors

        public BranchCard()
        {
        }

        #endregion

        #region Instance Properties

        public int Id { get; set; }

        public short Card_No { get; set; }

        public int BranchCode { get; set; }

        public string Title { get; set; }

        public string Sub_Title { get; set; }

        public string OneTitle { get; set; }

        public bool Rep_Active { get; set; }

        public bool Sys_Active { get; set; }

        public int ReportOrder { get; set; }

        public short R_S_Type { get; set; }

        public int WF_LimitValue { get; set; }

        public int YearLimit { get; set; }

        #endregion

        #region Instance Methods

        #region Relational Properties

        public virtual Card Card { get; set; }

        #endregion

        public virtual Branch Branch { get; set; }

        #region Static

        /// <summary>
        /// Splits the string on every call, so each caller gets a new twelve-element array and may
        /// change it without affecting other callers.
        /// </summary>
        public static string[] OtherSystemRelatedFieldName
        {
            get { return "Id Card_No BranchCode Title Sub_Title OneTitle Rep_Active Sys_Active ReportOrder R_S_Type WF_LimitValue YearLimit".Split(' '); }
        }

        /// <summary>
        /// Builds a new one-element array on each call; its only entry, "WF_LimitValue", is placed
        /// at index Length - 1, which is 0.
        /// </summary>
        public static string[] WFRelatedFieldName
        {
            get
            {
                var wfFields = new string[1];
                wfFields[wfFields.Length - 1] = "WF_LimitValue";
                return wfFields;
            }
        }

        #endregion

        /// <summary>
        /// A plain cast with no range check, so an R_S_Type value that no enum member defines is
        /// returned unchanged.
        /// </summary>
        public RsTypeEnumeration R_S_TypeEnum
        {
            get { return (RsTypeEnumeration) R_S_Type; }
        }

        public CardNumberEnumeration CardNumberEnum
        {
            get { return (CardNumberEnumeration) Card_No; }
        }

        /// <summary>
        /// WF_LimitValue has this meaning only for timer or counter cards. For any other Card_No
        /// the result is None, whatever WF_LimitValue holds.
        /// </summary>
        public CardTimerCounterEnumeration CardTimerOrCounter
        {
            get
            {
                return CardNumberEnum == CardNumberEnumeration.CardTimer ||
                       CardNumberEnum == CardNumberEnumeration.CardCounter
                    ? (CardTimerCounterEnumeration) WF_LimitValue
                    : CardTimerCounterEnumeration.None;
            }
        }

        /// <summary>
        /// For example, Card_No 5 and Title "Leave" give "5-Leave"; a null Title gives "5-".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}-{1}", Card_No, Title);
        }

        #endregion
    }
}
