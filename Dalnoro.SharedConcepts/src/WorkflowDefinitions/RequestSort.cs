/*
 * Carries a sort request as a serializable data contract: a SortTypeEnum, a RequestSortEnumeration
 * and a mobile RequestSortEnum, each a DataMember property over a debugger-hidden backing field,
 * with no logic of its own.
 */
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    [DataContract]
    public class RequestSort
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GeneralDefinitions.SortTypeEnum sortType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RequestSortEnumeration sort;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DtoMobile.SortEnum.RequestSortEnum sortEnum;
        [DataMember]
        public GeneralDefinitions.SortTypeEnum SortType
        {
            get
            {
                return this.sortType;
            }
            set
            {
                this.sortType = value;
            }
        }
        [DataMember]
        public RequestSortEnumeration Sort
        {
            get
            {
                return this.sort;
            }
            set
            {
                this.sort = value;
            }
        }
        /// <summary>
        /// SortEnum and Sort are stored separately with no conversion between them, so setting one
        /// leaves the other at its previous value or its zero value.
        /// </summary>
        [DataMember]
        public DtoMobile.SortEnum.RequestSortEnum SortEnum
        {
            get
            {
                return this.sortEnum;
            }
            set
            {
                this.sortEnum = value;
            }
        }
    }
}
