/*
 * Bundles a branch DTO with a username and a password string as one parameter object. All three
 * start as null.
 */
using Dalnoro.SharedConcepts.Dto;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsBranchAdd
    {
        public DtoBranch Entity { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }
}
