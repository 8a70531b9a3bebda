/*
 * Counts self employees who match a caller predicate and have enrolled templates for one producer,
 * one enroll standard and any of the enroll types flagged in a combined value. It also exposes
 * template queries and a template summary lookup through the data access adaptor. The count path
 * rejects a null predicate and returns 0 when no enroll type is set. Otherwise it runs one
 * template query per set flag and collects the matching employee numbers before the employee query
 * runs. Dispose shares an isDisposed flag so that later calls return early.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.ExternalResources;
using Dalnoro.ExternalResourcesAccess.OrgEmployeeService;
using Dalnoro.Framework.BusinessBase.Self.Dto;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.ServiceShared.Dto;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using LinqKit;
using Newtonsoft.Json;
using System.Linq;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.ExternalResourcesAccess.FileEmployeeService;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using DalnoroDataAccessAdaptor = Dalnoro.Data.DalnoroDataAccessAdaptor;
using EmployeeComponent = Dalnoro.Business.Self.EntityComponent.EmployeeComponent;
using GroupComponent = Dalnoro.Business.Self.EntityComponent.GroupComponent;
using CompanyComponent = Dalnoro.Business.Self.EntityComponent.CompanyComponent;


namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
	public partial class ZaltaVelSelfEmployeeComponent : global::Dalnoro.Business.Self.EntityComponent.SelfBaseComponent
	{
		public int PublicSearchForEmployeeTemplateDeviceCount(ServicePredicateBuilder<SelfEmployee> predicate, ProducerEnumeration producer, EnrollTypeEnumeration enrollType, EnrollStandardEnumeration enrollStandard)
		{
		    // A null predicate is reported as a NullParameter service error instead of failing
		    // later inside the query builder.
		    if(predicate == null)
                throw new DalnoroServiceException(OperationResultStatus.NullParameter);
		    predicate.GetPredicateNotNullOrEmptyField((int)SelfEmployee.FieldIndex.Emp_No, DalnoroCriteriaType.NotEmpty);
		    // This check comes before any template query, so an empty enroll type costs no
		    // database work.
		    if(enrollType == EnrollTypeEnumeration.None)
		        return 0;

            predicate.GetPredicateNotNullOrEmptyField("Producer", DalnoroCriteriaType.NotEmpty);
            predicate.GetPredicateNotNullOrEmptyField("EnrollType", DalnoroCriteriaType.NotEmpty);
            predicate.GetPredicateNotNullOrEmptyField("EnrollStandard", DalnoroCriteriaType.NotEmpty);

		    List<int> enrollEmployeees = new List<int>();

            // The flags are split out and None is filtered away, so a value with two flags set
            // leads to exactly two template queries.
            using (var enrollMethodIterator  = enrollType.GetFlags().Where(e => (EnrollTypeEnumeration) e != EnrollTypeEnumeration.None).GetEnumerator())
            {
		    while (enrollMethodIterator.MoveNext())
		    {
		        var enrollMethod = (EnrollTypeEnumeration)enrollMethodIterator.Current;
		        // Distinct only removes duplicates within one enroll method, so an employee
		        // enrolled under two methods is added twice here.
		        enrollEmployeees.AddRange(
		            QueryEmployeeTemplatesByExpression(row => row.ProducerNo == (short)producer
                                                        && row.EnrollType == (short)enrollMethod
                                                        && row.EnrollStandard == (short)enrollStandard)
		                .Select(row => row.Emp_No).Distinct().ToList());
		    }
            }
		    Criteria<SelfEmployee> criteria = predicate;
		    // The second Distinct collapses numbers that repeat across methods, so each employee
		    // number appears once in the list.
		    criteria = criteria.And(row => row.Emp_No, OperatorEnum.Any, enrollEmployeees.Distinct().ToList());

		    // The matching rows are materialized with ToList before Count, so every row is loaded
		    // into memory to get the number.
		    return QuerySelfEmployeesByBuilder(predicate).ToList().Count;

		}
        public List<DtoTemplateSummery> EmployeeTemplateSummeryDetail(List<int> employeeNumbers)
        {
            return DataAccessAdaptor.SelfEmployeeTemplateSummeryAccess.GetEmployeeTemplateSummeryDetail(employeeNumbers);
        }

        internal IQueryable<SelfEmployeeTemplate> QueryEmployeeTemplates(ServicePredicateBuilder<SelfEmployeeTemplate> predicate)
        {
            return DataAccessAdaptor.SelfEmployeeTemplateDataAccess.Search(predicate);
        }

        internal IQueryable<SelfEmployeeTemplate> QueryEmployeeTemplatesByExpression(Expression<Func<SelfEmployeeTemplate, bool>> expression)
        {
            // LinqKit's Expand inlines any invoked sub-expressions, giving the data access layer
            // an expression tree it can translate.
            return DataAccessAdaptor.SelfEmployeeTemplateDataAccess.GetQueryable(expression.Expand());
        }

        protected override void Dispose(bool disposing)
        {
            if (isDisposed)
                return;
            // The flag is set before the base call, so base disposal runs at most once even if
            // Dispose is called again.
            isDisposed = true;
            base.Dispose(disposing);
        }
	}
}
