/*
 * Carries criteria for selecting workflow actions as a serializable data contract: a list of
 * action ids, a text value and two optional flags, each a DataMember property over a
 * debugger-hidden field, with no logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    [DataContract]
    public class WorkflowActionFilter
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<int> actionIds;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string fdescLike;
        /// <summary>
        /// Nullable flags give three states, true, false or null, and every member is null until a
        /// caller assigns it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<bool> isPermission;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<bool> isShow;
        [DataMember]
        public System.Collections.Generic.List<int> ActionIds
        {
            get => actionIds;
            set => actionIds = value;
        }
        [DataMember]
        public string FdescLike
        {
            get => fdescLike;
            set => fdescLike = value;
        }
        [DataMember]
        public System.Nullable<bool> IsPermission
        {
            get => isPermission;
            set => isPermission = value;
        }
        [DataMember]
        public System.Nullable<bool> IsShow
        {
            get => isShow;
            set => isShow = value;
        }
    }
}
