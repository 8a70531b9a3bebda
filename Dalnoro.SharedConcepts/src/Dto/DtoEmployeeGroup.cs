using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// شرح گروه کارمندان
    /// </summary>
    [DataContract]
    public class DtoEmployeeGroup
    {
        /// <summary>
        /// کلید
        /// </summary>
        [DataMember]
        public int Id { get; set; }
        /// <summary>
        /// شماره پرسنلی
        /// </summary>
        [DataMember]
        public int Emp_No { get; set; }
        /// <summary>
        /// تاریخ اعمال گروه جدید
        /// </summary>
        [DataMember]
        public int Date { get; set; }
        /// <summary>
        /// شماره گروه جدید
        /// </summary>
        [DataMember]
        public short NewGrp_No { get; set; }
        /// <summary>
        /// نام کارمند
        /// </summary>
        [DataMember]
        public string FirstName { get; set; }
        /// <summary>
        /// نام خانوادگی کارمند
        /// </summary>
        [DataMember]
        public string LastName { get; set; }
        /// <summary>
        /// نام گروه کاری
        /// </summary>
        [DataMember]
        public string GroupTitle { get; set; }
    }
}
