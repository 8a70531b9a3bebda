/*
 * Holds optional section criteria, including parent, manager, Radeh and branch fields. Every
 * property defaults to null.
 */
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// There is no DataContract attribute, so DataContractSerializer treats this as a plain type
    /// and serializes every public read-write property.
    /// </summary>
    public class SectionFilter
    {

        public int? SectionNumberLike { get; set; } = null;

        public List<int> SectionNumbers { get; set; } = null;

        public string Title { get; set; } = null;

        public string ParentTitle { get; set; } = null;

        public List<int> ParentSectionNumbers { get; set; } = null;

        public List<long> ManagerEmployeeNumbers { get; set; } = null;

        public string ManagerEmployeeFullName { get; set; } = null;

        public List<int> RadehIds { get; set; } = null;

        public List<int> BranchCodes { get; set; } = null;

        public bool? NonCorp { get; set; } = null;
    }
}
