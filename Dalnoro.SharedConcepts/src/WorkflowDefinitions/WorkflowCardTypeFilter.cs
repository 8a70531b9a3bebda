/*
 * Carries criteria for selecting workflow card types as a serializable data contract, holding
 * short codes, a title and an optional permission flag with no logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    [DataContract]
    public class WorkflowCardTypeFilter
    {
        /// <summary>
        /// Codes are short rather than int as in the other filters; the setter stores the caller's
        /// list reference, which stays null until assigned.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<short> cardTypeCodes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string title;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<bool> isPermission;
        [DataMember]
        public System.Collections.Generic.List<short> CardTypeCodes
        {
            get => cardTypeCodes;
            set => cardTypeCodes = value;
        }
        [DataMember]
        public string Title
        {
            get => title;
            set => title = value;
        }
        [DataMember]
        public System.Nullable<bool> IsPermission
        {
            get => isPermission;
            set => isPermission = value;
        }
    }
}
