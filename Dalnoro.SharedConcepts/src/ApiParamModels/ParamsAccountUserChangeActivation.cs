/*
 * Pairs a list of user Guids with a single IsActive flag that applies to the whole list.
 */
using System;
using System.Collections.Generic;

namespace Dalnoro.SharedConcepts.ApiParamModels {
    public class ParamsAccountUserChangeActivation {
        public ParamsAccountUserChangeActivation() { }

        public List<Guid> UserIds { get; set; }
        public bool IsActive { get; set; }
    }
}
