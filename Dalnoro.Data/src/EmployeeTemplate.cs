/*
 * Entity storing an employee's enrollment template as raw bytes, with short-typed columns for
 * enroll type, enroll standard, template index and producer. Read-only properties cast the stored
 * shorts to shared enumerations, so callers can compare them against named values. The
 * MetadataType attribute attaches the separate EmployeeTemplateMetadata class to this entity.
 */
using System.ComponentModel.DataAnnotations;
using Dalnoro.Data.Metadata;
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data
{
    [MetadataType(typeof(EmployeeTemplateMetadata))]
    public class EmployeeTemplate : EntityBaseType
    {
        public int Id { get; set; }

        public int Emp_No { get; set; }

        public byte[] BinaryData { get; set; }

        public short EnrollType { get; set; }

        public int CheckSum { get; set; }

        public short EnrollStandard { get; set; }

        public short TemplateIndex { get; set; }

        public short ProducerNo { get; set; }

        //Enums

        public DalnoroDefinitions.EnrollStandardEnumeration EnrollStandardEnum
        {
            // The cast does no range check, so a stored number outside the enumeration's named
            // values passes through unchanged as that number. Enum.IsDefined can detect such a
            // value, and the same holds for EnrollTypeEnum and ProducerEnum.
            get { return (DalnoroDefinitions.EnrollStandardEnumeration)this.EnrollStandard; }
        }

        public DalnoroDefinitions.EnrollTypeEnumeration EnrollTypeEnum
        {
            get { return (DalnoroDefinitions.EnrollTypeEnumeration)this.EnrollType; }
        }

        public DalnoroDefinitions.ProducerEnumeration ProducerEnum
        {
            get { return (DalnoroDefinitions.ProducerEnumeration)this.ProducerNo; }
        }

        //References

        public virtual ViewEmployee ViewEmployee { get; set; }

        public virtual Employee Employee { get; set; }
    }
}
