/*
 * Saves and searches SelfEmployeeTemplate entities. Saving forwards to an overload with two flags,
 * and searching runs BuildTemplateQuery on a required predicate.
 */
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Framework.BusinessBase;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfEmployeeComponent : SelfBaseComponent
    {
        public List<SelfEmployeeTemplate> SaveEmployeeTemplates(List<SelfEmployeeTemplate> entitiesForSave)
        {
            // Each flag is true exactly when the underlying value of its
            // SelfEmployeeConstant.SelfEmployeeTemplate member is nonzero.
            return
                SaveEmployeeTemplates(entitiesForSave,
                    (int) SelfEmployeeConstant.SelfEmployeeTemplate.FromBusiness != 0,
                    (int) SelfEmployeeConstant.SelfEmployeeTemplate.BeforeSavePredict1 != 0);
        }

        public List<SelfEmployeeTemplate> PublicSearchForEmployeeTemplate(
            ServicePredicateBuilder<SelfEmployeeTemplate> predicate)
        {
            // The query is materialized with ToList, so it runs here. A null predicate throws
            // DalnoroRuleException instead of returning all templates.
            if (predicate != null)
            {
                return BuildTemplateQuery(predicate).ToList();
            }

            throw new DalnoroRuleException(OperationResultStatus.FieldAndValueForUpdateIsNull);
        }
    }
}
