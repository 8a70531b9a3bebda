namespace Dalnoro.SharedConcepts.Dto
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// ویژگیهای برنامه گروه کاری
    /// </summary>
    [DataContract]
    public class DtoGroupCycleProgram
    {
        /// <summary>
        /// عنوان گروه کاری
        /// </summary>
        [DataMember]
        public string Title { get; set; }

        /// <summary>
        /// شماره گروه کاری
        /// </summary>
        [DataMember]
        public short Grp_No { get; set; }
        /// <summary>
        /// تاریخ شروع
        /// </summary>
        [DataMember]
        public int? P_SDate { get; set; }
        /// <summary>
        /// تعداد روزهای برنامه
        /// </summary>
        [DataMember]
        public short? P_Days { get; set; }
        /// <summary>
        /// تعداد روزهای تات برنامه
        /// </summary>
        [DataMember]
        public short? P_Tat { get; set; }
        /// <summary>
        /// کد شعبه
        /// </summary>
        [DataMember]
        public int BranchCode { get; set; }

        /// <summary>
        /// لیست روزهای چرخه برنامه
        /// </summary>
        [DataMember]
        public List<short> Shifts { get; set; }
    }
}
