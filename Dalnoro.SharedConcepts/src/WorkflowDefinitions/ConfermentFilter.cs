/*
 * Holds optional filter criteria as a data contract, made of integer lists, From/Equal/To bounds
 * for start and end dates, and two nullable flags. Every property carries DataMember, so
 * DataContractSerializer includes all of them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.WorkflowDefinitions
{
    [DataContract]
    public partial class ConfermentFilter
    {
        /// <summary>
        /// The lists have no initializer, so each stays null, not empty, until something sets it.
        /// </summary>
        [DataMember]
        public List<int> Ids { get; set; }

        [DataMember]
        public List<int> ManagerEmpNos { get; set; }

        [DataMember]
        public List<int> ConfermentEmpNos { get; set; }

        [DataMember]
        public List<int> SecNos { get; set; }

        [DataMember]
        public List<int> ActionIds { get; set; }

        [DataMember]
        public List<int> Wf_CardTypes { get; set; }

        /// <summary>
        /// Each date bound is nullable, so any of From, Equal and To can be left unset on its own.
        /// </summary>
        [DataMember]
        public DateTime? StartDateFrom { get; set; }

        [DataMember]
        public DateTime? StartDateEqual { get; set; }

        [DataMember]
        public DateTime? StartDateTo { get; set; }

        [DataMember]
        public DateTime? EndDateFrom { get; set; }

        [DataMember]
        public DateTime? EndDateEqual { get; set; }

        [DataMember]
        public DateTime? EndDateTo { get; set; }

        /// <summary>
        /// Nullable flags give three states: true, false or unset (null).
        /// </summary>
        [DataMember]
        public bool? Deleted { get; set; }

        [DataMember]
        public bool? CheckExist { get; set; }
    }
}
