/*
 * Summarizes the templates of one employee for serialization: producer number, enroll type and
 * standard, and a template count.
 */
using System;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoTemplateSummery
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public Int16 ProducerNo { get; set; }

        /// <summary>
        /// EnrollType is an int, while EnrollStandard below is a 16-bit Int16.
        /// </summary>
        [DataMember]
        public int EnrollType { get; set; }

        [DataMember]
        public Int16 EnrollStandard { get; set; }

        [DataMember]
        public int TemplateCount { get; set; }
    }
}
