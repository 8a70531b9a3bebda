/*
 * Holds what one employee-list view needs: a grid model, plus group and section lists that each
 * pair a numeric key with a title.
 */
using System.Collections.Generic;

namespace Dalnoro.Web.Models
{
    public class AllEmployeesViewModel
    {
        public AllEmployeesViewModel()
        {

        }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }

        public List<KeyValuePair<short, string>> AllGroupsNumberTitle { get; set; }

        public List<KeyValuePair<int, string>> AllSectionsNumberTitle { get; set; }
    }
}
