using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// تعاریف قابل جست و جو برای گیت ها
    /// </summary>
    [DataContract]
    public class GateFilter
    {
        /// <summary>
        /// کد های مورد جست و جو
        /// </summary>
        [DataMember]
        public List<int> GateIds { get; set; }
        /// <summary>
        /// عنوان گیت
        /// </summary>
        [DataMember]
        public string Title { get; set; }
        /// <summary>
        /// کد های شعب مورد جست و جو
        /// </summary>
        [DataMember]
        public List<int> BranchCodes { get; set; }
    }
}
