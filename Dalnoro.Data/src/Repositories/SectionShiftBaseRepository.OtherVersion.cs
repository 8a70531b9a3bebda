using Dapper;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Written against another version of the section layer: SectionFilter's IsHaveSectionId,
    /// SectionTitle, ParentSectionTitle and Manager, NewDalnoroSection.Branch, SectionRepository.AddSection
    /// and a Verify helper stand nowhere, and nothing calls these members. This piece stays out.
    /// </summary>
    public abstract partial class SectionShiftBaseRepository
    {
        #region protected methods

        #region query construction methods

        internal static string BuildFilterQuery(SectionFilter filter, string sectionTableAlias, string include1TableAlias, string include2TableAlias)
        {
            var query = new StringBuilder();
            if (filter != null)
            {
                Verify.ArgumentNotNull(filter, $"{nameof(filter)} at {nameof(BuildFilterQuery)}");
                if (filter.SectionNumbers.IsCollectionNotNullOrEmpty())
                {
                    // Dapper expands IN @SectionNumbers into one parameter per element. This is
                    // why empty collections are skipped: an empty list would produce an invalid IN
                    // ().
                    query.Append($" AND {sectionTableAlias}.[Sec_No] IN  @SectionNumbers");
                }
                if (filter.IsHaveSectionId != null)
                {
                    // No wildcards are added here, so the caller's value is used as the whole LIKE
                    // pattern.
                    query.Append($" AND {sectionTableAlias}.[Sec_No] LIKE  @IsHaveSectionId");
                }
                if (filter.RadehIds.IsCollectionNotNullOrEmpty())
                {
                    query.Append($" AND {sectionTableAlias}.[RadehId] IN  @RadehIds");
                }
                if (filter.BranchCodes.IsCollectionNotNullOrEmpty())
                {
                    query.Append($" AND {sectionTableAlias}.[BranchCode] IN  @BranchCodes");
                }
                if (filter.ParentSectionNumbers.IsCollectionNotNullOrEmpty())
                {
                    query.Append($" AND {sectionTableAlias}.[TFather] IN  @ParentSectionNumbers");
                }
                if (filter.ManagerEmployeeNumbers.IsCollectionNotNullOrEmpty())
                {
                    query.Append($" AND {sectionTableAlias}.[ManagerEmp_No] IN  @ManagerEmployeeNumbers");
                }
                if (filter.SectionTitle.IsObjectNotNull())
                {
                    // Matches the title anywhere. For example, "ale" matches "Sales".
                    query.Append($" AND {sectionTableAlias}.[Title] LIKE  '%' + @SectionTitle + '%'");
                }
                if (filter.ParentSectionTitle.IsObjectNotNull())
                {
                    // Filters on the parent section's title, so the caller's query must join the
                    // parent section under include1TableAlias.
                    query.Append($" AND {include1TableAlias}.[Title] LIKE  '%' + @ParentSectionTitle + '%'");
                }
                if (filter.Manager.IsObjectNotNull())
                {
                    // The alias "e" is fixed here. The caller's query must join the employee table
                    // as e whenever Manager is set. A name is matched as "Name Family", with one
                    // space between the two parts.
                    query.Append(" AND ( e.[Name] + ' ' + e.[Family] ) LIKE  '%' + @Manager + '%'");
                }
            }
            return query.ToString();
        }

        #endregion query construction methods

        #region parameter-validation methods

        /// <summary>
        /// Only checks its argument: the section must be non-null and its Branch non-empty. Nothing
        /// is assigned.
        /// </summary>
        internal static void ApplySectionDefaults(NewDalnoroSection newDalnoroSection) 
        {
            Verify.ArgumentNotNull(newDalnoroSection, $"{nameof(newDalnoroSection)} at {nameof(SectionRepository.AddSection)}");
            Verify.StringArgumentIsNeitherNuLLOrEmpty(newDalnoroSection.Branch, $"{nameof(newDalnoroSection.Branch)} at {nameof(SectionRepository.AddSection)}");
        }

        #endregion parameter-validation methods

        #endregion protected methods
    }
}
