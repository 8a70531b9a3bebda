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
            // Only Ids carries DataMember in this class. DateFrom, DateTo, YearFrom, YearTo and
            // BranchCodes are skipped by DataContract serialization and arrive as null on the
            // receiving side. Add DataMember before relying on them across the wire.
            get;
            set;
        }

        /// <summary>
        /// فیلتر بر اساس از تاریخ
        /// </summary>
        public DateTime? DateFrom { get; set; }

        /// <summary>
        /// فیلتر بر اساس تتا تاریخ
        /// </summary>
        public DateTime? DateTo { get; set; }

        /// <summary>
        /// فیلتر بر اساس از سال
        /// </summary>
        public int? YearFrom { get; set; }

        /// <summary>
        /// فیلتر بر اساس تتا سال
        /// </summary>
        public int? YearTo { get; set; }

        /// <summary>
        /// فیلتر بر اساس کد شعب
        /// </summary>
        public List<int> BranchCodes { get; set; }
    }
}
