/*
 * Groups an ApplicationEnum, an OnlyUdaEnumeration value and a BaseOnNationalCode flag into one
 * settable object with no logic.
 */
using System;

using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.ApiParamModels {
    public class ParamsAccountUserCreateBulk {
        public ParamsAccountUserCreateBulk() { }

        public ApplicationEnum ApplicationEnum { get; set; }
        public OnlyUdaEnumeration OnlyUda { get; set; }
        public Boolean BaseOnNationalCode { get; set; }
    }
}
