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
    public class WorkflowSubstituteComponent : BaseComponent
    {
        private readonly WorkflowSubstituteBusinessObject _substituteBusinessObject;

        /// <summary>
        /// One business object is built on the context's connection and shared by every call on
        /// this instance.
        /// </summary>
        public WorkflowSubstituteComponent(DalnoroEntities database, SharedParameters currentCallSharedParameter) : base(database, currentCallSharedParameter)
        {
            var connection = _databaseEntities.Database.Connection as IDbConnection;
            _substituteBusinessObject = new WorkflowSubstituteBusinessObject(connection);
        }

        public List<DtoSubstitute> Search(PagingData<SubstituteFilter, SubstituteSortEnumeration> pagingData)
        {
            return _substituteBusinessObject.Search(pagingData);
        }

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

        public List<DtoSectionSubstitute> GetSubsetSections(double empNo)
        {
            return _substituteBusinessObject.GetSubsetSections(empNo);
        }


        private bool IsValid(long employeeNumber, DateTime startDate, DateTime endDate, int employeeId)
        {

            var isValid = _substituteBusinessObject.IsValid(employeeNumber, startDate, endDate, employeeId);
            return isValid;

        }

    }
}
