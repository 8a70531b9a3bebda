/*
 * Returns the outcome of an insert as a data contract: a success flag, a reference id, a status
 * and an error message, plus a list of monitoring records with a name and family.
 */
namespace Dalnoro.SharedConcepts.SelfDto
{
    #region ::[Using Area]::

    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using DalnoroDefinitions;
    #endregion

    [DataContract]
    public class DtoResultOfInsertSelf
    {
        /// <summary>
        /// A new instance reports failure with status UnKnown until the caller sets these values.
        /// </summary>
        [DataMember]
        public bool Success { get; set; } = false;
        [DataMember]
        public long ReferenceId { get; set; }
        [DataMember]
        public OperationResultStatus ResultStatus { get; set; } = OperationResultStatus.UnKnown;
        [DataMember]
        public string ErrorMessage { get; set; }
        #region ::[DynamicReport]::
        [DataMember]
        public List<DtoDataFileForMonitoring> DtoMonitoringClient { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Family { get; set; }
        #endregion
    }
}
