/*
 * Property bag of ids and a title, without a DataContract attribute.
 */
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    public class UserAccessGroupFilter
    {
        public List<int> Ids { get; set; }
        public string Title { get; set; }
    }
}
