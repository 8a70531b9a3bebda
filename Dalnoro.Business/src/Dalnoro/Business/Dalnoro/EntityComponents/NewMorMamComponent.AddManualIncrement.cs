/*
 * Applies manual increases and decreases to MorMam records, one at a time, for a batch of entries.
 * Employee data for the whole batch is loaded once up front. For each entry, its details and issue
 * date are set first. The code then looks for a manual record already stored for the same
 * employee, day and type. A match is deleted; otherwise the entry is branch-validated, inserted
 * and logged.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Data;
using Dalnoro.Data.Repositories;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Transactions;
using Dalnoro.Common;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    #region NewMorMam

    public partial class NewMorMamComponent : NewBaseComponent
    {
        /// <summary>
        /// Returns the same list it was given, not new objects, so callers see any changes the
        /// helper calls made to those entities.
        /// </summary>
        public List<NewMorMam> AddManualIncreamentAndDecreament(List<NewMorMam> entities)
        {
            // Null or empty input returns a new empty list before any employee lookup.
            if (entities == null || entities.Count == 0)
                return new List<NewMorMam>();

            NewDalnoroEmployeeComponent employeeComponent = new NewDalnoroEmployeeComponent(this.Connection, this.Context, this.CurrentUser);

            // Distinct means each employee is fetched once; three entries for two employees give
            // two ids.
            List<long> employeeIds = entities.Select(x => x.EmployeeId).Distinct().ToList();
            List<EmployeeCache> employees = employeeComponent.GetByIDsIncludingIdCardDetail(employeeIds);

            foreach (NewMorMam morMam in entities)
            {
                // These run before the lookup, so the filter uses the Date as these calls leave
                // it.
                this.UpdateMorMamDetails(morMam);
                this.ApplyStandardIssueDate(morMam);

                NewMorMam existingMorMam;
                // Id above 26011 searches with day type MorMam and debit type KarKardan; otherwise
                // with MorMamShodeh and BadKardan. For example, Id 26012 takes the first branch
                // and 26011 the second.
                if (morMam.Id > 26011)
                {
                    PagingData<MorMamFilter, MorMamSortEnumeration> paging = new PagingData<MorMamFilter, MorMamSortEnumeration>()
                    {
                        Filter = new MorMamFilter()
                    };
                    MorMamFilter filter = paging.Filter;

                    List<long> employeeList = new List<long>();
                    employeeList.Add(morMam.EmployeeId);
                    // The filter is narrowed to this one employee and to manual records only.
                    filter.EmployeeIds = employeeList;

                    filter.IsManual = true;
                    filter.FromDate = morMam.Date;
                    // FromDate and ToDate are equal, so only records on that exact day match.
                    filter.ToDate = morMam.Date;

                    List<short> morMamDayTypes = new List<short>();
                    // The sbyte value widens implicitly to short when added to the list.
                    morMamDayTypes.Add((sbyte)NomInzibatiTypes.MorMam);
                    filter.DayTypes = morMamDayTypes;

                    List<short> morMamDebtTypes = new List<short>();
                    morMamDebtTypes.Add((sbyte)MorMamDebitTypes.KarKardan);
                    filter.DebitTypes = morMamDebtTypes;

                    // Only the first match is used; any further matches are left as they are.
                    existingMorMam = this.GetMorMams(paging).FirstOrDefault();
                }
                else
                {
                    PagingData<MorMamFilter, MorMamSortEnumeration> paging = new PagingData<MorMamFilter, MorMamSortEnumeration>()
                    {
                        Filter = new MorMamFilter()
                    };
                    MorMamFilter filter = paging.Filter;

                    List<long> mamorIds = new List<long>();
                    mamorIds.Add(morMam.EmployeeId);
                    filter.EmployeeIds = mamorIds;

                    filter.IsManual = true;
                    filter.FromDate = morMam.Date;
                    filter.ToDate = morMam.Date;

                    List<short> morMamDayTypes = new List<short>();
                    morMamDayTypes.Add((sbyte)NomInzibatiTypes.MorMamShodeh);
                    filter.DayTypes = morMamDayTypes;

                    List<short> morMamDebtTypes = new List<short>();
                    morMamDebtTypes.Add((sbyte)MorMamDebitTypes.BadKardan);
                    filter.DebitTypes = morMamDebtTypes;

                    existingMorMam = this.GetMorMams(paging).FirstOrDefault();
                }
                // A match is removed rather than a duplicate added, so sending the same entry
                // twice adds it and then removes it.
                if (existingMorMam != null)
                {
                    this.Delete(existingMorMam);
                }
                else
                {
                    // First throws if the employee was not among those fetched above.
                    EmployeeCache employee = employees.First(i => i.Id == morMam.EmployeeId);
                    this.ValidateMorMamBranch(morMam, employee.BranchId, new NewParamFileComponent(this.Connection, this.Context, this.CurrentUser));

                    // Each entry is inserted on its own and then logged with change type Insert.
                    this.morMamRepository.Insert(new List<NewMorMam>() { morMam });
                    this.logMorMamRepository.InsertLogMorMam(morMam, this.CurrentUser, ChangeTypesForLog.Insert);
                }
            }

            return entities;
        }

        /// <summary>
        /// Wraps the entity in a one-item list and returns that item.
        /// </summary>
        public NewMorMam AddManualIncreamentAndDecreament(NewMorMam entity)
        {
            return this.AddManualIncreamentAndDecreament(new List<NewMorMam>() { entity }).FirstOrDefault();
        }
    }
    #endregion
}
