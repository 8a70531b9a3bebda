/*
 * Searches, counts, adds and edits employee records, built on the shared query helpers
 * QuerySelfEmployeesByBuilder, QuerySelfEmployeesExpanded and BuildSummaryQuery. Most search and
 * count methods validate the caller's predicate, then narrow it in place to the current dalnoro
 * and to the operator before running it. The mehman-card search applies only its own filter, and
 * the WithNotFilter variants run the predicate as given. Adding and editing end in a command run
 * through SelfDatabase.Database.ExecuteSqlCommand, not SaveChanges.
 */
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Self.EntityComponent;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using Singletons;

namespace Dalnoro.Business.Self.ZaltaVelEntityComponent
{
	public partial class ZaltaVelSelfEmployeeComponent:SelfBaseComponent
	{
		/// <summary>
		/// Read and set by the Dispose override so that base disposal runs only once.
		/// </summary>
		private bool isDisposed;

		public ZaltaVelSelfEmployeeComponent(SelfEntities database, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter)
			: base(database, dalnoroEntities, sharedParameter)
		{
		}

		public SelfEmployee AddMehmanCard(SelfEmployee entity)
		{
			if (entity == null)
			{
				throw new DomainServiceException((int)OperationResultStatus.NullValue);
			}

			// The section component is disposed as soon as the lookup ends; a null section means
			// Section_Id matched nothing, so no insert runs.
			using (var componentZaltaVelSelfSection = new ZaltaVelSelfSectionComponent(SelfDatabase, DalnoroEntities, SharedParameters))
			{
				// The Section must be add
				var section = componentZaltaVelSelfSection.SearchSectionById_Bulk(entity.Section_Id);
				if (section == null)
				{
					throw new DomainServiceException((int)OperationResultStatus.EntityNotFound, new Exception("Section_Id: " + entity.Section_Id));
				}
			}

			// These values and SetFieldsInDatabaseAction are applied before GetInsertQuery is
			// called, so they are in place when the insert command is built.
			entity.Sys_LastUpdate = DateTime.Now;
			entity.Sys_OperatorName = string.Empty;
			SetFieldsInDatabaseAction(entity);

			//save changes
			var effectedRowCount = SelfDatabase.Database.ExecuteSqlCommand(entity.GetInsertQuery());
			return entity;
		}

		public SelfEmployee EditEmployee(SelfEmployee entity)
		{
			if (entity == null)
			{
				throw new DomainServiceException((int)OperationResultStatus.NullValue);
			}

			// The current row is loaded without tracking, with StringListHolder.Items as its
			// includes; the change is written by the command built below, not by SaveChanges.
			var dbEmployee = QuerySelfEmployeesExpanded(row => row.Emp_No == entity.Emp_No, StringListHolder.Items).FirstOrDefault();
			if (dbEmployee == null)
			{
				throw new DomainServiceException((int)OperationResultStatus.EntityNotFound, new Exception("Emp_No: " + entity.Emp_No));
			}
			dbEmployee.DataPartialCopy(entity, true);
			dbEmployee.Sys_LastUpdate = DateTime.Now;
			SetFieldsInDatabaseAction(dbEmployee);
			var strBuilder = new System.Text.StringBuilder();
			// IsCut, as it stands after the copy and SetFieldsInDatabaseAction, picks which
			// command is built and executed.
			strBuilder.Append((dbEmployee.IsCut) ? dbEmployee.GetLogIsCut() : dbEmployee.GetLogIsNotCut());
			string logMsg = strBuilder.ToString();

			var effectedRowCount = SelfDatabase.Database.ExecuteSqlCommand(logMsg);
			return dbEmployee;
		}

		public List<SelfEmployeeSummaryInformation> PublicSearchEmployeeSummaryInfo(ServicePredicateBuilder<SelfEmployee> predicate)
		{
			// The two filters add criteria to the caller's predicate itself, so a predicate reused
			// for another call still carries them.
			UtilityComponent.ValidatePredicate(predicate);
			// Filter record to Current dalnoro
			FilterRecordToCurrentDalnoro(predicate);
			// Filter Record To Operator
			FilterRecordToOperator(predicate);
			return BuildSummaryQuery(predicate).ToList();
		}

		public List<SelfEmployee> PublicSearchEmployee(ServicePredicateBuilder<SelfEmployee> predicate)
		{
			UtilityComponent.ValidatePredicate(predicate);
			// Filter record to Current dalnoro
			FilterRecordToCurrentDalnoro(predicate);
			// Filter Record To Operator
			FilterRecordToOperator(predicate);
			return QuerySelfEmployeesByBuilder(predicate).ToList();
		}

		public List<SelfEmployee> PublicSearchMehmanCard(ServicePredicateBuilder<SelfEmployee> predicate)
		{
			UtilityComponent.ValidatePredicate(predicate);
			// Only the mehman-card filter is applied here; there is no dalnoro or operator
			// filtering.
			FilterRecordToMehmanCard(predicate);
			return QuerySelfEmployeesByBuilder(predicate).ToList();
		}

		public List<DtoEmployeeImageAndThumbnail> PublicSearchEmployeeImageAndThumbnail(List<int> employeeNumbers)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
			{
				return new List<DtoEmployeeImageAndThumbnail>();
			}
			// Numbers at or above Globals.MEHMAN_NUMBER are removed before defaults are filled.
			// For example, if every number given is at or above it, an empty list comes back.
			var returnList = QuerySelfEmployeeSet(SelfDatabase).SearchImageAndThumbnail(employeeNumbers);
			//Remove mehman karts
			int rmCount = returnList.RemoveAll(row => row.Emp_No >= Globals.MEHMAN_NUMBER);
			if (CollectionHelper.IsCollectionNullOrEmpty(returnList))
			{
				return returnList;
			}
			returnList.ForEach(row => row.FillImageAndThumbnailDefaultValue());
			return returnList;
		}

		public List<int> GetEmployeeNumber(ServicePredicateBuilder<SelfEmployee> predicate)
		{
			UtilityComponent.ValidatePredicate(predicate);
			// Filter record to Current dalnoro
			FilterRecordToCurrentDalnoro(predicate);
			// Filter Record To Operator
			FilterRecordToOperator(predicate);
			return QuerySelfEmployeesByBuilder(predicate).Select(row => row.Emp_No).ToList();
		}

		public int GetEmployeeCount(ServicePredicateBuilder<SelfEmployee> predicate)
		{
			// This is the only method here that checks the predicate for null before validating
			// it.
			predicate.ThrowIfNull();
			UtilityComponent.ValidatePredicate(predicate);
			// Filter record to Current dalnoro
			FilterRecordToCurrentDalnoro(predicate);
			// Filter Record To Operator
			FilterRecordToOperator(predicate);
			var query = QuerySelfEmployeesByBuilder(predicate);
			// Count is translated to the database, so no employee rows are loaded.
			return query.Count();
		}

		public SelfEmployeeIoControlData GetEmployeeIoControlType(int employeeNumber)
		{
			// Only an active employee who is not cut matches; for any other number FirstOrDefault
			// returns null.
			var query = QuerySelfEmployeesExpanded(row => row.Emp_No == employeeNumber && row.IsCut == false && row.Sys_Active == true, StringListHolder.Items)
				.Select(row => new SelfEmployeeIoControlData() { IoControl = row.IoControl, MinHozoor4Meal = row.MinHozoor4Meal });

			return query.FirstOrDefault();
		}

        /// <summary>
        /// Neither this method nor the next validates or filters the predicate, so results are not
        /// limited to the current dalnoro or the operator.
        /// </summary>
        public List<SelfEmployeeSummaryInformation> PublicSearchEmployeeSummaryInfoWithNotFilter(ServicePredicateBuilder<SelfEmployee> predicate)
		{
			return BuildSummaryQuery(predicate).ToList();
		}
		public List<SelfEmployee> PublicSearchEmployeeWithNotFilter(ServicePredicateBuilder<SelfEmployee> predicate)
		{
			return QuerySelfEmployeesByBuilder(predicate).ToList();
		}
	}
}
