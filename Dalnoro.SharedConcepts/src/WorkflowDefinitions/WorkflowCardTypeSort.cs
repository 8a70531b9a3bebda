/*
 * Pairs a SortTypeEnum with a WorkflowCardTypeSortEnumeration as a serializable data contract for
 * sorting card types; both are DataMember properties over debugger-hidden fields.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    [DataContract]
    public class WorkflowCardTypeSort
    {
        /// <summary>
        /// Both fields start at their enum's zero value when not set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GeneralDefinitions.SortTypeEnum sortType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private WorkflowCardTypeSortEnumeration sort;
        [DataMember]
        public GeneralDefinitions.SortTypeEnum SortType
        {
            get => sortType;
            set => sortType = value;
        }
        [DataMember]
        public WorkflowCardTypeSortEnumeration Sort
        {
            get => sort;
            set => sort = value;
        }
    }
}
