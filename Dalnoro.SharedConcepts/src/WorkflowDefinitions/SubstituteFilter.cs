/*
 * Holds the criteria for querying substitute records as a serializable data contract: five integer
 * lists, six nullable dates and one text value, each a DataMember property over a debugger-hidden
 * field. The class only stores values and applies no filtering, validation or defaults, so every
 * member starts as null and stays null unless a caller sets it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    [DataContract]
    public class SubstituteFilter
    {
        /// <summary>
        /// The list setters keep the caller's reference rather than a copy, so adding to that list
        /// after assignment also changes what this filter carries and serializes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<int> ids;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<int> managerEmpNos;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<int> substituteEmpNos;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<int> secNos;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Collections.Generic.List<int> empNos;
        /// <summary>
        /// Each date is nullable, so a caller can leave any bound out; nothing here checks that a
        /// From value precedes its To value or that an Equal value is used without the range, so a
        /// StartDateFrom later than StartDateTo is accepted as is.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<DateTime> startDateFrom;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<DateTime> startDateEqual;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<DateTime> startDateTo;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<DateTime> endDateFrom;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<DateTime> endDateEqual;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<DateTime> endDateTo;
        /// <summary>
        /// Plain string with no trimming or wildcard handling here; null and empty are both stored
        /// unchanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string secTitleLike;
        /// <summary>
        /// Ids, ManagerEmpNos and the other lists may be null or empty, and the class does not tell
        /// these cases apart, leaving that to whatever reads the filter.
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<int> Ids
        {
            get => ids;
            set => ids = value;
        }
        [DataMember]
        public System.Collections.Generic.List<int> ManagerEmpNos
        {
            get => managerEmpNos;
            set => managerEmpNos = value;
        }
        [DataMember]
        public System.Collections.Generic.List<int> SubstituteEmpNos
        {
            get => substituteEmpNos;
            set => substituteEmpNos = value;
        }
        [DataMember]
        public System.Collections.Generic.List<int> SecNos
        {
            get => secNos;
            set => secNos = value;
        }
        [DataMember]
        public System.Collections.Generic.List<int> EmpNos
        {
            get => empNos;
            set => empNos = value;
        }
        [DataMember]
        public System.Nullable<DateTime> StartDateFrom
        {
            get => startDateFrom;
            set => startDateFrom = value;
        }
        [DataMember]
        public System.Nullable<DateTime> StartDateEqual
        {
            get => startDateEqual;
            set => startDateEqual = value;
        }
        [DataMember]
        public System.Nullable<DateTime> StartDateTo
        {
            get => startDateTo;
            set => startDateTo = value;
        }
        [DataMember]
        public System.Nullable<DateTime> EndDateFrom
        {
            get => endDateFrom;
            set => endDateFrom = value;
        }
        [DataMember]
        public System.Nullable<DateTime> EndDateEqual
        {
            get => endDateEqual;
            set => endDateEqual = value;
        }
        [DataMember]
        public System.Nullable<DateTime> EndDateTo
        {
            get => endDateTo;
            set => endDateTo = value;
        }
        [DataMember]
        public string SecTitleLike
        {
            get => secTitleLike;
            set => secTitleLike = value;
        }
    }
}
