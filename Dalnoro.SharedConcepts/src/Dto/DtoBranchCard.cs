/*
 * Links a card number to a branch, with its titles, activity flags, limits and report order. It
 * also holds helper fields that are not serialized, and two computed views of R_S_Type, one of
 * which combines R_S_Type with Card_No.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoBranchCard : DtoBase
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public short Card_No { get; set; }

        [DataMember]
        public int BranchCode { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Sub_Title { get; set; }

        [DataMember]
        public string OneTitle { get; set; }

        [DataMember]
        public bool Rep_Active { get; set; }

        [DataMember]
        public bool Sys_Active { get; set; }

        [DataMember]
        public short R_S_Type { get; set; }

        [DataMember]
        public int WF_LimitValue { get; set; }

        [DataMember]
        public int YearLimit { get; set; }

        [DataMember]
        public int ReportOrder { get; set; }

        #region For Api
        [DataMember]
        public DtoBranch Branch { get; set; }

        [DataMember]
        public DtoCard Card { get; set; }

        /// <summary>
        /// This is a shallow copy, so Branch, Card and the strings are shared with the original,
        /// and callers must cast the returned object.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Without DataMember, these helpers are not written by the DataContractSerializer.
        /// </summary>
        public int? IntergerMaxValue { get; set; }

        public int? IntergerMinValue { get; set; }

        public bool? BoolValue { get; set; }

        public int? Count { get; set; }

        public int? MinSumForMonth { get; set; }
        #endregion

        public RsTypeEnumeration R_S_TypeEnum
        {
            // The cast is direct, so an R_S_Type with no matching enum member comes through as its
            // raw number.
            get { return (RsTypeEnumeration)R_S_Type; }
        }

        public CardTimerCounterEnumeration CardTimerOrCounter
        {
            get
            {
                // For the first matching type the result is offset from the card number: Card_No
                // 6905 gives 6905 - 6000 - 900 = 5. Every other type maps to one of two embedded
                // values.
                if (R_S_Type == EmbeddedDataReader.ReadInt32(3628))
                    return (CardTimerCounterEnumeration)((short)Card_No - 6000 - 900);
                else
                    return (CardTimerCounterEnumeration)(short)
                        (R_S_Type == EmbeddedDataReader.ReadInt32(3632)
                            ? EmbeddedDataReader.ReadInt32(3640)
                            : EmbeddedDataReader.ReadInt32(3636));
            }
        }
    }
}
