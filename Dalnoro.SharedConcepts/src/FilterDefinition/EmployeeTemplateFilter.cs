using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// Filter on enrolled biometric templates. Each list narrows by staff, enrollment type,
    /// enrollment standard or producer number. TemplateIndexFrom and TemplateIndexTo are nullable,
    /// so either bound can be left unset. Enroll types, standards and producer numbers are short,
    /// so a client sending a larger number cannot put it in these lists.
    /// </summary>
    [DataContract]
    public class EmployeeTemplateFilter
    {
        /// <summary>
        /// شماره ردیف های مورد جست و جو
        /// </summary>
        [DataMember]
        public List<int> Ids { get; set; }
        /// <summary>
        /// شماره همکارانی که مورد جست و جو هستند
        /// </summary>
        [DataMember]
        public List<long> EmployeeNumbers { get; set; }
        /// <summary>
        /// نوع ثبت اولیه الگوهای مورد جست و جو
        /// </summary>
        [DataMember]
        public List<short> EnrollTypes { get; set; }
        /// <summary>
        /// استاندارد ثبت اولیه الگوهای مورد جست و جو
        /// </summary>
        [DataMember]
        public List<short> EnrollStandards { get; set; }
        /// <summary>
        /// شماره توزیع کنندگان الگو های مورد جست و جو
        /// </summary>
        [DataMember]
        public List<short> ProducerNumbers { get; set; }
        /// <summary>
        /// ایندکس الگوهای مورد جست و جو از
        /// </summary>
        [DataMember]
        public int? TemplateIndexFrom { get; set; }
        /// <summary>
        /// ایندکس الگوهای مورد جست و جو تا
        /// </summary>
        [DataMember]
        public int? TemplateIndexTo { get; set; }
    }
}
