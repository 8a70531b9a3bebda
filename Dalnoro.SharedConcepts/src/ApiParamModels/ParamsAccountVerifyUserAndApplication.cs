/*
 * Bundles a user Guid, a username and an ApplicationEnum so both user identifiers travel with the
 * application value.
 */
using System;

using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.ApiParamModels {
    public class ParamsAccountVerifyUserAndApplication {
        public ParamsAccountVerifyUserAndApplication() { }

        public Guid UserId { get; set; }
        public string Username { get; set; }
        public ApplicationEnum ApplicationEnum { get; set; }
    }
}
