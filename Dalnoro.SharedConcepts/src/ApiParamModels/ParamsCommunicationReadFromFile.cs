using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    /// <summary>
    /// The params of communication read from file.
    /// </summary>
    public class ParamsCommunicationReadFromFile
    {
        /// <summary>
        /// Gets or sets the byte of data.
        /// </summary>
        public byte[] BytesOfData { get; set; }

        /// <summary>
        /// Gets or sets the value of the file type.
        /// </summary>
        public DeviceFileTypeEnumeration FileType { get; set; }
    }
}
