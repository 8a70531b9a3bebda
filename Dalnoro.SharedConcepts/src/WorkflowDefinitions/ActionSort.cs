/*
 * Data contract that pairs a SortTypeEnum value with a WorkflowActionSortEnumeration value; both
 * travel as data members.
 */
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    [DataContract]
    public class ActionSort
    {


        [DataMember]
        public Dalnoro.SharedConcepts.GeneralDefinitions.SortTypeEnum SortType { get; set; }

        [DataMember]

        public WorkflowActionSortEnumeration Sort { get; set; }


    }
}
