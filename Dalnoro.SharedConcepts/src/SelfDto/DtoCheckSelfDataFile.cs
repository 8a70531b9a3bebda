namespace Dalnoro.SharedConcepts.SelfDto
{
    using Dalnoro.SharedConcepts.Dto;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// بررسی فایل داده
    /// </summary>
    [DataContract]
    public class DtoCheckSelfDataFile : DtoBase
    {
        /// <summary>
        /// کنستراکتور
        /// </summary>
        public DtoCheckSelfDataFile()
        {
        }
        /// <summary>
        /// Renaming this member changes its data contract name unless a Name is set, so the
        /// spelling must stay for existing clients.
        /// </summary>
        [DataMember]
        public long RefrenceNumber { get; set; }

        /// <summary>
        /// شماره کارمند
        /// </summary>
        [DataMember]
        public int Emp_No { get; set; }

        /// <summary>
        /// زمان بررسی
        /// </summary>
        [DataMember]
        public DateTime CheckDateTime { get; set; }

        /// <summary>
        /// دارای شرط
        /// </summary>
        [DataMember]
        public bool HasCondition { get; set; }
    }
}
