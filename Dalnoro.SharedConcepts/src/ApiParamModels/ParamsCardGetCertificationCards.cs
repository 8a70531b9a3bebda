/*
 * Holds a list of branch codes and two optional filters as one parameter object.
 */
using System.Collections.Generic;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.ApiParamModels
{
    public class ParamsCardGetCertificationCards
    {
        public List<int> BranchCodes { get; set; }
        /// <summary>
        /// Both filters are nullable, so an unset filter is null rather than the first enum member
        /// or false.
        /// </summary>
        public PermitTypeEnumeration? PermitType { get; set; }
        public bool? IsActive { get; set; }
    }
}
