namespace Dalnoro.SharedConcepts.SelfDto
{
    using DalnoroDefinitions;
    using System.Runtime.Serialization;

    /// <summary>
    /// دیتا ترنسفر شیفت شخص
    /// </summary>
    [DataContract]
    public class DtoSelfShiftAndMorInDateInfoResult : DtoSelfCheckShiftAndMorInDate
    {
        ///  <summary>
        /// کنستراکتور
        ///  </summary>
        public DtoSelfShiftAndMorInDateInfoResult()
        {

        }
        /// <summary>
        /// مشخصات شیفت
        /// </summary>
        [DataMember]
        public DtoSelfDataOrganizerEmployeeShiftInfoInSpecificDateTime ShiftInfo { get; set; }

        /// <summary>
        /// نوع کارت مورینگ
        /// </summary>
        [DataMember]
        public CardTypeEnumeration CardType { get; set; }

        /// <summary>
        /// عنوان کارت مورینگ
        /// </summary>
        [DataMember]
        public string CardTitle { get; set; }
    }
}
