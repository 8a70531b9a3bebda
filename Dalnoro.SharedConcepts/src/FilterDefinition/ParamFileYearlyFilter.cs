using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// فیلتر نام پوشه های سالیانه حافظه مرکزی
    /// </summary>
    [DataContract]
    public class ParamFileYearlyFilter
    {
        /// <summary>
        /// فیلتر بر اساس شناسه
        /// </summary>
        [DataMember]
        public List<int> Ids
        {
            // DateFrom, DateTo, YearFrom, YearTo and BranchCodes carry DataMember as well, so
            // they are serialized with Ids.
            get;
            set;
        }

        /// <summary>
        /// فیلتر بر اساس از تاریخ
        /// </summary>
        [DataMember]
        public DateTime? DateFrom { get; set; }

        /// <summary>
        /// فیلتر بر اساس تتا تاریخ
        /// </summary>
        [DataMember]
        public DateTime? DateTo { get; set; }

        /// <summary>
        /// فیلتر بر اساس از سال
        /// </summary>
        [DataMember]
        public int? YearFrom { get; set; }

        /// <summary>
        /// فیلتر بر اساس تتا سال
        /// </summary>
        [DataMember]
        public int? YearTo { get; set; }

        /// <summary>
        /// فیلتر بر اساس کد شعب
        /// </summary>
        [DataMember]
        public List<int> BranchCodes { get; set; }
    }
}
