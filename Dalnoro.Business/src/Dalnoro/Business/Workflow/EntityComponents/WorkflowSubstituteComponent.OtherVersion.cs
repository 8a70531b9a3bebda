using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.WorkflowDto;
using ServiceShared;

namespace Dalnoro.Business.Workflow.EntityComponents
{
    /// <summary>
    /// Update, Insert, Delete and IsValid of another version: they stamp history through
    /// SetHistoryInfoForCurrentUser and open transactions on a GetConnection that stand nowhere,
    /// read DtoSubstitute members of that version (EmployeeRoleId, EmployeeNo, Role, SectionId,
    /// IsDeleted), call role and section component members that stand nowhere
    /// (UpdateSubstituteByEmployeeNo, SectionComponent.Update/GetSectionByEmployeeNo) and a
    /// business-object IsValid that this version has as IsExistActiveSubstitute. Stays out.
    /// </summary>
    public partial class WorkflowSubstituteComponent
    {
        public bool Update(DtoSubstitute substitute)
        {
            // History fields are stamped before the transaction opens, so they are set even if the
            // write fails.
            this.SetHistoryInfoForCurrentUser(substitute);
            using (var transaction = new TransactionScope(this.GetConnection()))
            {
                var result = _substituteBusinessObject.Update(substitute);
                transaction.Complete();
                return result;
            }
        }

        public DtoSubstitute Insert(DtoSubstitute substitute)
        {
            this.SetHistoryInfoForCurrentUser(substitute);
            using (var transaction = new TransactionScope(this.GetConnection()))
            {
                var insertedSubstitute = _substituteBusinessObject.Insert(substitute);
                var updateBusiness = new WorkflowEmployeeRoleComponent(_databaseEntities, CurrentCallSharedParameter);

                var data = new DtoWorkflowEmployeeRole();
                data.EmployeeRoleId = substitute.EmployeeRoleId;
                data.SubstituteEmployeeNo = substitute.EmployeeNo;
                data.EndDate = substitute.EndDate;
                data.StartDate = substitute.StartDate;
                data.RoleId = (int)substitute.Role;


                var result = updateBusiness.Update(data);


                var sectionResult = new SectionComponent(_databaseEntities, CurrentCallSharedParameter)
                    .Update(substitute.SectionId, (int?)substitute.EmployeeNo);

                transaction.Complete();

                return insertedSubstitute;
            }

        }

        public bool Delete(int id)
        {
            var substituteBusinessObject = _substituteBusinessObject;
            var pageData = new PagingData<SubstituteFilter, SubstituteSortEnumeration>().NullableSetFilterAndSort();
            pageData.Filters.Ids = new List<int>();
            pageData.Filters.Ids.Add(id);

            var substitute = substituteBusinessObject.Search(pageData).FirstOrDefault();

            if (substitute == null)
                return false;
            substitute.IsDeleted = true;

            using (var transaction = new TransactionScope(this.GetConnection()))
            {
                var delete = substituteBusinessObject.Update(substitute);
                var updated = new WorkflowEmployeeRoleComponent(_databaseEntities, CurrentCallSharedParameter)
                    .UpdateSubstituteByEmployeeNo(substitute.EmployeeNo, (RoleEnumeration)substitute.Role);

                int? sectionId = null;
                var sections = new SectionComponent(_databaseEntities, CurrentCallSharedParameter).GetSectionByEmployeeNo(substitute.EmployeeNo);
                // Only the first unit linked to this employee is cleared. If none is linked, a
                // null unit id is passed on.
                var section = new SectionComponent(_databaseEntities, CurrentCallSharedParameter)
                      .Update(sections.FirstOrDefault() != null
                          ? sections.FirstOrDefault().Id
                          : sectionId, sectionId);

                transaction.Complete();
                return true;
            }
        }

        private bool IsValid(long employeeNumber, DateTime startDate, DateTime endDate, int employeeId)
        {

            var isValid = _substituteBusinessObject.IsValid(employeeNumber, startDate, endDate, employeeId);
            return isValid;

        }
    }
}
