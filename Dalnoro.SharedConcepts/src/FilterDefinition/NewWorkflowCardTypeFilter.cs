using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// فیلتر انواع کارت گردشی
    /// </summary>
    [DataContract]
    public class NewWorkflowCardTypeFilter
    {
        /// <summary>
        /// فیلتر بر اساس کد انواع کارت گردشی
        /// </summary>
        [DataMember]
        public List<short> CardTypeCodes
        {
            // Null after deserialization when the sender omits it. A null list and an empty list
            // can both arrive.
            get;
            set;
        }
        /// <summary>
        /// این فیلتر کد انواع کارت گردشی که شبیه مقدار داده شده باشند.
        /// </summary>
        [DataMember]
        public short? CardTypeCodesLike
        {
            // Held as a nullable short, so the value is bounded to the short range, -32768 to
            // 32767, and has no leading zeros.
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس عنوان
        /// </summary>
        [DataMember]
        public string Title
        {
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس دسترسی به نوع کارت گردشی
        /// </summary>
        [DataMember]
        public bool? IsPermission
        {
            // Nullable, so true, false and unset all pass through serialization.
            get;
            set;
        }
    }
}
