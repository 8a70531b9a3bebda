/*
 * Subclasses Mor_Mam without adding members, so it carries only inherited data.
 */
using Dalnoro.Common;
using Dalnoro.Data;
using System.Linq.Expressions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class WorkDataMorMamInfo : Mor_Mam
    {
        public WorkDataMorMamInfo()
        {

        }
    }
}
