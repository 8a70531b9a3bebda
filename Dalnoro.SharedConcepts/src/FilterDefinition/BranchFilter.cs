using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// تعاریف قابل جست و جو برای شعب
    /// </summary>
    [DataContract]
    public class BranchFilter
    {
        /// <summary>
        /// کد های مورد جست و جو
        /// </summary>
        [DataMember]
        public List<int> BranchCodes { get; set; }
        /// <summary>
        /// عنوان شعبه
        /// </summary>
        [DataMember]
        public string Title { get; set; }
        /// <summary>
        /// شماره همکاران مورد جست و جو مدیر شعبه
        /// </summary>
        [DataMember]
        public List<long> ManagerEmpoyeeNumbers { get; set; }
        /// <summary>
        /// وضعیت شعب اصلی یا فرعی بودن
        /// </summary>
        [DataMember]
        public bool? IsHeadOffice { get; set; }
    }
}
