/*
 * Plain data holders for one received section, giving its id and title, and for a list of entries
 * that pair a person with a section id.
 */
using System.Collections.Generic;
using Dalnoro.SharedConcepts;

namespace Dalnoro.ExternalServices.Models.UniModels
{
    public class OrganizationReceive
    {
        public string SectionId { get; set; }
        public string SectionTitle { get; set; }
        /// <summary>
        /// Nothing here initializes this list, so it stays null unless the sender supplies it.
        /// </summary>
        public List<SectionParent> MgmtTypeList { get; set; }
    }
    public class SectionParent
    {
        public int PersonId { get; set; }
        public string SectionId { get; set; }
    }
}
