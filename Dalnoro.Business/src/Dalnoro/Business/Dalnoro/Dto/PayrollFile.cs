/*
 * Carries a file name, the file's raw bytes and a PayFormat value together as one object.
 */
using Dalnoro.SharedConcepts;

namespace Dalnoro.Business.Dalnoro.Dto
{
    using DalnoroDefinitions = global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public class PayrollFile
    {
        public PayrollFile()
        {
            
        }
        private string _fileName;
        /// <summary>
        /// BytesOfFile keeps the caller's array reference, so later writes to that array change
        /// what this object holds.
        /// </summary>
        private byte[] _bytesOfFile;
        /// <summary>
        /// With no constructor assignment, PayFormat starts at the enum's zero value, not at an
        /// unset marker.
        /// </summary>
        private DalnoroDefinitions.PayFormatEnumeration _payFormat;

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public byte[] BytesOfFile
        {
            get { return _bytesOfFile; }
            set { _bytesOfFile = value; }
        }

        public DalnoroDefinitions.PayFormatEnumeration PayFormat
        {
            get { return _payFormat; }
            set { _payFormat = value; }
        }
    }
}
