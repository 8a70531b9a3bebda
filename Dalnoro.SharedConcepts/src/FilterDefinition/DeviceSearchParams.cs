using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Runtime.Serialization;
namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// تعاریف قابل جست و جو در دستگاه 
    /// </summary>
    [DataContract]
    public class DeviceSearchParams
    {
        /// <summary>
        /// اطلاعات جست و جو شامل فیلد های مرتب سازی و فیلتر دستگاه
        /// </summary>
        [DataMember]
        public PagingData<DeviceFilter, DeviceSortEnumeration> SearchInfo { get; set; }
        /// <summary>
        /// نام گیت های دستگاه دریافت گردد؟
        /// </summary>
        [DataMember]
        public bool GetGate { get; set; }
        /// <summary>
        /// نام محصولات دستگاه دریافت گردد؟
        /// </summary>
        [DataMember]
        public bool GetProduct { get; set; }
    }
}
