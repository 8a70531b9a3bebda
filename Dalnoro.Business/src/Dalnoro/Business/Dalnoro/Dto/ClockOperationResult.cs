/*
 * Base result for clock operations, holding the device number, a status value from the shared
 * definitions and free-text additional information.
 */
using Dalnoro.SharedConcepts;

namespace Dalnoro.Business.Dalnoro.Dto
{
    using DalnoroDefinitions = global::Dalnoro.SharedConcepts.DalnoroDefinitions;

    public class ClockOperationResult
    {
        public int DeviceNumber { get; set; }
        /// <summary>
        /// The status type is reached through an alias rooted at global::. Inside the
        /// Dalnoro.Business.Dalnoro namespace, a bare Dalnoro would resolve to the nested namespace
        /// rather than the shared one.
        /// </summary>
        public DalnoroDefinitions.OperationResultStatus Result { get; set; }
        public string AdditionInfo { get; set; }
    }
}
