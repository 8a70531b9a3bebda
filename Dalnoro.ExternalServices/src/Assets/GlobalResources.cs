/*
 * Holds the password-to-branch lookup and the branch code matched for the request.
 */
using System.Collections.Generic;

namespace Dalnoro.ExternalServices.Assets
{
    public class GlobalResources
    {
        /// <summary>
        /// Maps each accepted client password to its branch code.
        /// </summary>
        public Dictionary<string, int> RequestPassword { get; set; }

        public int BranchCode { get; set; }
    }
}
