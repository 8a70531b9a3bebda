/*
 * Base type for each NewClock result DTO here, giving every result a device number, a status from
 * OperationResultStatus and free text.
 */
using Dalnoro.SharedConcepts;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewClockOperationResult
    {
        public int DeviceNumber { get; set; }
        public DalnoroDefinitions.OperationResultStatus Result { get; set; }
        /// <summary>
        /// Free-form text beside Result, with no set format.
        /// </summary>
        public string AdditionInfo { get; set; }
    }
}
