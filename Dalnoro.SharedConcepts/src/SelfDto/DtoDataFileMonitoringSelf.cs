/*
 * Carries one monitored record as a data contract, so every property marked [DataMember] is
 * serialized with it. Callers fill nearly all members directly; the two exceptions are
 * PersianDate, which derives its text from Date on first read and keeps it, and RecDate, which
 * starts at the system's current time when the object is constructed.
 */
namespace Dalnoro.SharedConcepts.SelfDto
{
    #region ::[Using Area]::
    using Dalnoro.SharedConcepts.SelfDefinitions;
    using System;
    using System.Runtime.Serialization;
    using Dalnoro.Common;
    using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
    #endregion


    [DataContract]
    public class DtoDataFileMonitoringSelf
    {
        [DataMember]
        public long Id { get; set; }
        [DataMember]
        public long Emp_No { get; set; }
        [DataMember]
        public int Sec_No { get; set; }
        [DataMember]
        public int Time { get; set; }
        [DataMember]
        public DateTime Date { get; set; }
        /// <summary>
        /// Stays empty until PersianDate is first read or set. The getter's null-or-whitespace
        /// check also covers null, which matters because the data contract serializer builds
        /// objects without running field initializers.
        /// </summary>
        private string _persianDate = string.Empty;
        [DataMember]
        public string PersianDate
        {
            get
            {
                // Once filled, the cached text is not recomputed, so changing Date afterwards
                // leaves PersianDate unchanged. Setting it back to null or whitespace makes the
                // next read derive it from Date again.
                if (string.IsNullOrWhiteSpace(_persianDate))
                    _persianDate = Date.ToPersianDate();
                return _persianDate;
            }
            set { _persianDate = value; }
        }
        [DataMember]
        public int TermCode { get; set; }
        [DataMember]
        public Int16 MealCode { get; set; }
        [DataMember]
        public Int16 RestCode { get; set; }
        [DataMember]
        public string RestTitle { get; set; }
        [DataMember]
        public int RestQID { get; set; }
        [DataMember]
        public string RestQTitle { get; set; }
        [DataMember]
        public int Count { get; set; }
        /// <summary>
        /// Nothing here links PayMethodEnum to PayMethod, or IssueTypeEnum to IssueType; each is
        /// set on its own.
        /// </summary>
        [DataMember]
        public PayMethodEnumeration PayMethodEnum { get; set; }
        [DataMember]
        public Int16 PayMethod { get; set; }
        [DataMember]
        public double Price { get; set; }
        [DataMember]
        public DateTime RecDate { get; set; } = CommonFunctions.GetSystemCurrentDateTime();
        [DataMember]
        public IssuTypeEnumeration IssueTypeEnum { get; set; }
        [DataMember]
        public Int16 IssueType { get; set; }
        [DataMember]
        public double PAmount { get; set; }
        [DataMember]
        public int? DeviceNumber { get; set; }
        [DataMember]
        public bool IsMehman { get; set; }
        [DataMember]
        public bool HandyEnter { get; set; }
        [DataMember]
        public Int16 HealthType { get; set; }
        [DataMember]
        public bool NimPors { get; set; }
        [DataMember]
        public long? DeliveryEmp_no { get; set; }
        [DataMember]
        public long? PresaleId { get; set; }
        [DataMember]
        public int ErrorCode { get; set; }
        [DataMember]
        public string Desc { get; set; }
        [DataMember]
        public Guid UserId { get; set; }
    }
}
