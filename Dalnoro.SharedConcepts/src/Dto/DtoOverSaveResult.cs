/*
 * A serializable save outcome for one employee number and one int-coded date, with an
 * OperationResultStatus as its result.
 */
using Dalnoro.SharedConcepts.DalnoroDefinitions;

using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoOverSaveResult
    {
        [DataMember]
        public int Emp_No { get; set; }

        [DataMember]
        public int Date { get; set; }

        [DataMember]
        public OperationResultStatus SaveResult { get; set; }
    }
}
