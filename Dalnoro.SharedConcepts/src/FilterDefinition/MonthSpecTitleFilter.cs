using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// فیلتر های تشخیص وضعیت های قابل جست و جو در عنوان های وضعیت
    /// </summary>
    [DataContract]
    public class MonthSpecTitleFilter
    {
        /// <summary>
        /// کد وضعیت های مورد جست و جو
        /// </summary>
        [DataMember]
        public List<int> SpecCodes { get; set; }
        /// <summary>
        /// عنوان مورد جست و جو
        /// </summary>
        [DataMember]
        public string Title { get; set; }
        /// <summary>
        /// نام مورد جست و جو
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// نوع تعیین وضعیت مورد جست و جو
        /// </summary>
        [DataMember]
        public bool? SpecType { get; set; }
        /// <summary>
        /// وضعیت های سیستمی
        /// </summary>
        [DataMember]
        public bool? SysActive { get; set; }
    }
}
