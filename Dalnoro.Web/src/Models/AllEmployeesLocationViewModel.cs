/*
 * Bundles a grid view model with group and section number–title pairs, keyed by short and int, and
 * the AuthorizedEmp_Nos integer list.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class AllEmployeesLocationViewModel
    {
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
        public List<KeyValuePair<short, string>> AllGroupsNumberTitle { get; set; }
        public List<KeyValuePair<int, string>> AllSectionsNumberTitle { get; set; }
        public List<int> AuthorizedEmp_Nos { get; set; }
    }
}
