/*
 * Filter criteria for users: lists of ids, usernames and Active Directory usernames, an optional
 * IsActive flag and an optional integer HasAtLeastOneApplication value.
 */
using System;
using System.Collections.Generic;

namespace Dalnoro.ServiceShared.FilterDefinition
{
    public class UserFilter
    {
        public List<Guid> UserIds{get;set;}
        public List<String> Usernames { get; set; } 
        public List<String> ActiveDirectoryUsername { get; set; }
        public Boolean? IsActive{get;set;}
        public Int32? HasAtLeastOneApplication{get;set;}
    }
}
