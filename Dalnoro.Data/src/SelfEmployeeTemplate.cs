/*
 * Holds one employee template record as plain get/set properties over short codes, a byte payload
 * and a checksum, with no validation or derived state in the setters. Three read-only properties
 * reinterpret the short codes as DalnoroDefinitions enumerations by direct cast, so they always
 * reflect whatever number is currently stored. Data annotation hints are attached through the
 * metadata class named in MetadataTypeAttribute rather than on these members.
 */
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;
namespace Dalnoro.Data
{
    using Dalnoro.Data.Metadata;
    using Dalnoro.SharedConcepts;
    using System.ComponentModel.DataAnnotations;
    
    [MetadataTypeAttribute(typeof(SelfEmployeeTemplateMetadata))]
    public class SelfEmployeeTemplate : SelfEntityBaseType
    {
        private int _id;
        private int _empNo;
        private short _enrollType;
        private short _templateIndex;
        private short _producerNo;
        private short _enrollStandard;
        /// <summary>
        /// The payload is held by reference: the getter returns the same array the setter received,
        /// so any holder changing its contents changes what this record returns.
        /// </summary>
        private byte[] _biometricDataFingerPrint;
        /// <summary>
        /// Nothing here computes or checks this value against BinaryData; it keeps whatever was
        /// assigned.
        /// </summary>
        private int _checkSum;

        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        /// <summary>
        /// A new instance has every number at zero and BinaryData null until they are set.
        /// </summary>
        public SelfEmployeeTemplate()
        {
        }

        public int Emp_No
        {
            get
            {
                return _empNo;
            }
            set
            {
                _empNo = value;
            }
        }

        public short EnrollType
        {
            get
            {
                return _enrollType;
            }
            set
            {
                _enrollType = value;
            }
        }

        public short TemplateIndex
        {
            get
            {
                return _templateIndex;
            }
            set
            {
                _templateIndex = value;
            }
        }

        public short ProducerNo
        {
            get
            {
                return _producerNo;
            }
            set
            {
                _producerNo = value;
            }
        }

        public short EnrollStandard
        {
            get
            {
                return _enrollStandard;
            }
            set
            {
                _enrollStandard = value;
            }
        }

        public byte[] BinaryData
        {
            get
            {
                return _biometricDataFingerPrint;
            }
            set
            {
                _biometricDataFingerPrint = value;
            }
        }

        public int CheckSum
        {
            get
            {
                return _checkSum;
            }
            set
            {
                _checkSum = value;
            }
        }

        /// <summary>
        /// The cast does no range check, so a stored EnrollStandard such as 99 with no named member
        /// passes through as an unnamed enum value, and comparisons with named members simply fail.
        /// </summary>
        public DalnoroDefinitions.EnrollStandardEnumeration EnrollStandardEnum
        {
            get
            {
                return (DalnoroDefinitions.EnrollStandardEnumeration)EnrollStandard;
            }
        }

        /// <summary>
        /// Same unchecked cast as EnrollStandardEnum; it has no setter, so this view changes only
        /// when EnrollType is set.
        /// </summary>
        public DalnoroDefinitions.EnrollTypeEnumeration EnrollTypeEnum
        {
            get
            {
                return (DalnoroDefinitions.EnrollTypeEnumeration)EnrollType;
            }
        }

        /// <summary>
        /// Same unchecked cast, over ProducerNo; it is recomputed on every read rather than stored.
        /// </summary>
        public DalnoroDefinitions.ProducerEnumeration ProducerEnum
        {
            get
            {
                return (DalnoroDefinitions.ProducerEnumeration)ProducerNo;
            }
        }
    }
}
