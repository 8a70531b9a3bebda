using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    /// <summary>
    /// شرح کارمند همراه با وضعیت ثابت کار
    /// </summary>
    [DataContract]
    public class DtoEmployeeFixKar:DtoEmployeeSummaryInformation
    {
        /// <summary>
        /// وضعیت ثابت کار
        /// </summary>
        [DataMember]
        public short Fix_Kar { get; set; }
    }
}
