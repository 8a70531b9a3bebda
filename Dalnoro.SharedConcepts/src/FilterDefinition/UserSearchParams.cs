/*
 * Wraps paging data typed by NewUserFilter and NewUserSortEnumeration together with five flags,
 * one each for user gates, cards, sections, employees and functions. Each flag defaults to false.
 */
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    [DataContract]
    public class UserSearchParams
    {
        [DataMember] public PagingData<NewUserFilter, NewUserSortEnumeration> SearchInfo { get; set; }
        [DataMember] public bool GetUserGates { get; set; }
        [DataMember] public bool GetUserCards { get; set; }
        [DataMember] public bool GetUserSections { get; set; }
        [DataMember] public bool GetUserEmployees { get; set; }
        [DataMember] public bool GetUserFunctions { get; set; }
    }
}
