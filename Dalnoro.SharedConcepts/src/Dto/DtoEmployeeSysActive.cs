using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// شرح کارمند همراه با وضعیت فعال بودن رکورد کارکرد
    /// </summary>
    [DataContract]
    public class DtoEmployeeSysActive : DtoEmployeeSummaryInformation
    {
        /// <summary>
        /// وضعیت فعال بودن رکورد کارکرد
        /// </summary>
        [DataMember]
        public bool Sys_Active { get; set; }
    }
}
