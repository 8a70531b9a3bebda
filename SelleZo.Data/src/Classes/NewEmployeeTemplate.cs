/*
 * Holds one stored template for an employee: raw bytes in BinaryData plus short numbers for its
 * enroll type, index, producer and standard. EmpNo has the same name and type as the field in
 * NewEmployee. The last three properties cast the raw short values to DalnoroDefinitions
 * enumerations on every read, without validating them, in the same way NewDevice does for its
 * ProducerNo and EnrollStandard.
 */
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;


namespace SelleZo.Data.Classes
{
    public class NewEmployeeTemplate
    {
        private int _id;
        private int _empNo;
        private short _enrollType;
        private short _templateIndex;
        private short _producerNo;
        private short _enrollStandard;
        private byte[] _binaryData;
        /// <summary>
        /// CheckSum is only stored here; no code in this class computes it from BinaryData or
        /// compares the two.
        /// </summary>
        private int _checkSum;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int EmpNo
        {
            get { return _empNo; }
            set { _empNo = value; }
        }

        public short EnrollType
        {
            get { return _enrollType; }
            set { _enrollType = value; }
        }

        public short TemplateIndex
        {
            get { return _templateIndex; }
            set { _templateIndex = value; }
        }

        public short ProducerNo
        {
            get { return _producerNo; }
            set { _producerNo = value; }
        }

        public short EnrollStandard
        {
            get { return _enrollStandard; }
            set { _enrollStandard = value; }
        }

        public byte[] BinaryData
        {
            get { return _binaryData; }
            set { _binaryData = value; }
        }

        public int CheckSum
        {
            get { return _checkSum; }
            set { _checkSum = value; }
        }

        /// <summary>
        /// Read-only: to change the standard, set the short EnrollStandard, and this enum view
        /// follows it on the next read.
        /// </summary>
        public DalnoroDefinitions.EnrollStandardEnumeration EnrollStandardEnum => (DalnoroDefinitions.EnrollStandardEnumeration)EnrollStandard;

        public DalnoroDefinitions.EnrollTypeEnumeration EnrollTypeEnum => (DalnoroDefinitions.EnrollTypeEnumeration)EnrollType;
        public DalnoroDefinitions.ProducerEnumeration ProducerEnum => (DalnoroDefinitions.ProducerEnumeration)ProducerNo;
    }
}
