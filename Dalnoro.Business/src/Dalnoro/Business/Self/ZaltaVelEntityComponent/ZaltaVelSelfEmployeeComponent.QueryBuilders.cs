/*
 * Builds read-only Entity Framework queries over self employees and collects per-employee branch
 * and profile details. The two query methods apply include paths and a filter to the read-only
 * employee set, with change tracking turned off. BuildSummaryQuery wraps the builder-based query
 * in a projection, so filter and projection become one deferred query that runs only when
 * enumerated. The lookup methods, by contrast, run at once and return lists. A private helper
 * prepares loaded entities by writing standard date times and then completing read info.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.ExternalResouces;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using LinqKit;

// ReSharper disable ConvertIfStatementToConditionalTernaryExpression
// ReSharper disable InconsistentNaming

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
    public partial class ZaltaVelSelfEmployeeComponent : SelfBaseComponent
    {
        #region Query
        internal IQueryable<SelfEmployeeSummaryInformation> BuildSummaryQuery(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            // The projection stays inside the query, so the database is asked only for these
            // columns, and results come back as summary objects rather than tracked entities.
            return (from row in QuerySelfEmployeesByBuilder(predicate)
                    select new SelfEmployeeSummaryInformation
                    {
                        Emp_No = row.Emp_No,
                        Sys_Active = row.Sys_Active,
                        BranchCode = row.BranchCode,
                        IsCut = row.IsCut,
                        Emp_Type = row.Emp_Type,
                        Sec_No = row.Sec_No,
                        EmpTypeTitle = row.EmpTypeTitle,
                        Family = row.Family,
                        FamilyName = row.FamilyName,
                        Gender = row.Gender,
                        Name = row.Name,
                        NameFamily = row.NameFamily,
                        Pers_No = row.Pers_No,
                        SectionTitle = row.SectionTitle,
                        IsMehman = row.IsMehman,
                        ShiftOrder = row.ShiftOrder
                    });
        }

        internal IQueryable<SelfEmployee> QuerySelfEmployeesExpanded(Expression<Func<SelfEmployee, bool>> predicate, List<string> includes = null)
        {
            // Expand, from LinqKit, inlines any expressions invoked inside the predicate so that
            // Entity Framework can translate the filter to SQL; without it such calls could fail
            // at query time.
            return ServiceContext.SelfEmployeesReadOnly.IncludeMulti(includes).AsNoTracking().Where(predicate.Expand());
        }

        internal IQueryable<SelfEmployee> QuerySelfEmployeesByBuilder(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            // Both the include list and the filter come from the same builder, so callers set up
            // the builder fully before calling this.
            return ServiceContext.SelfEmployeesReadOnly.IncludeMulti(predicate.IncludeList).AsNoTracking().Where(predicate.PredicateExpression);
        }
        #endregion

        #region Table Information
        internal List<EmployeeBranchInfo> GetEmployeeBranchInfos(List<int> empNos)
        {
            // Each employee number yields one entry, in input order; IsCut is true for any nonzero
            // IsCurt, so for example 2 gives true and 0 gives false. An input reported empty gets
            // a new empty list with no lookups.
            return !empNos.IsCollectionNullOrEmpty() ? empNos.Select(row => new EmployeeBranchInfo
            {
                Emp_No = row,
                BranchCode = ExtractEmpInfoFromPakanGetEmployeesAllInformation(row).CostCenterId,
                IsCut = ExtractEmpInfoFromPakanGetEmployeesAllInformation(row).IsCurt != 0,
                PrimaryBranchCode = ExtractEmpInfoFromPakanGetEmployeesAllInformation(row).PaymentCostCenterId
            }).ToList() : new List<EmployeeBranchInfo>();
        }

        internal List<SelfDataOrganizerEmployeeSelfRelatedInfo> GetSelfRelatedInfos(List<int> empNos)
        {
            // The Contains check becomes a membership test in the database query, and ToList runs
            // it immediately.
            return ServiceContext.SelfEmployeesReadOnly.Where(row => empNos.Contains(row.Emp_No)).Select(row => new SelfDataOrganizerEmployeeSelfRelatedInfo
            {
                Emp_No = row.Emp_No,
                Sys_Active = row.Sys_Active,
                BranchCode = row.BranchCode,
                IsCut = row.IsCut,
                Name = row.Name,
                NameFamily = row.NameFamily,
                Pers_No = row.Pers_No,
                Family = row.Family,
                SectionTitle = row.SectionTitle,
            }).ToList();

        }
        #endregion

        #region Validate Methods

        private void ApplyStandardDateTimes(IEnumerable<SelfEmployee> selfEmployees, List<string> ignoreFields)
        {
            // For each entity, date fields are rewritten first, except those named in
            // ignoreFields, and CompleteEmployeeReadInfo runs after that.
            foreach (var item in selfEmployees)
            {
                //Write standard StandardDate Time
                item.WriteStandardDateTimeToOriginalFieldsWithException(ignoreFields);
                //End Write standard StandardDate Time   
                CompleteEmployeeReadInfo(item);
            }
        }
        #endregion
    }
}
