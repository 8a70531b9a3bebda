/*
 * Serves workflow substitute searches and an employee's subset sections by handing every call to
 * the one WorkflowSubstituteBusinessObject that the constructor builds on the entity context's SQL
 * connection.
 */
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
    public partial class WorkflowSubstituteComponent : BaseComponent
    {
        private readonly WorkflowSubstituteBusinessObject _substituteBusinessObject;

        /// <summary>
        /// One business object is built on the context's connection and shared by every call on
        /// this instance.
        /// </summary>
        public WorkflowSubstituteComponent(DalnoroEntities database, SharedParameters currentCallSharedParameter) : base(database, currentCallSharedParameter)
        {
            // The as cast gives null when the context's connection is not a SqlConnection, and the
            // business object then receives that null.
            var connection = _databaseEntities.Database.Connection as System.Data.SqlClient.SqlConnection;
            _substituteBusinessObject = new WorkflowSubstituteBusinessObject(connection);
        }

        /// <summary>
        /// The filter, sort order and paging values all travel inside pagingData unchanged.
        /// </summary>
        public List<DtoSubstitute> Search(PagingData<SubstituteFilter, SubstituteSortEnumeration> pagingData)
        {
            return _substituteBusinessObject.Search(pagingData);
        }

        /// <summary>
        /// The employee number is taken as a double and forwarded without conversion.
        /// </summary>
        public List<DtoSectionSubstitute> GetSubsetSections(double empNo)
        {
            return _substituteBusinessObject.GetSubsetSections(empNo);
        }
    }
}
