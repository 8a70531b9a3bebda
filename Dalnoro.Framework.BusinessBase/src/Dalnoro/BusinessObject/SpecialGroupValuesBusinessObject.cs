/*
 * Persists SpecialGroupValue rows, logging adds and updates via AddLog and reporting removal of a
 * null entity as a concurrency conflict. MergeSpecialGroupValue goes around the Entity Framework
 * context: it runs a stored procedure through Dapper on the base class's SQL connection, passing a
 * source value id, a destination value id and a group code.
 */
using ServiceShared.EntityFrameworkBase;
using System.Data.Entity;
using Dalnoro.Data;
using System.Linq.Expressions;
using Dapper;
using System.Data.SqlClient;
using System.Data;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Common;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
	public class SpecialGroupValuesBusinessObject: BaseBusinessObject<SpecialGroupValue,int>
	{
		#region SQLs
		/// <summary>
		/// Holds a stored procedure name, not SQL text, which is why MergeSpecialGroupValue runs it
		/// with CommandType.StoredProcedure.
		/// </summary>
		private const string mstrWhitelistOneToManySql = "dalnoro_spgrp_MergeSpecialGroupValue";


		#endregion

		public SpecialGroupValuesBusinessObject(DbContext context): base(context) { }
		protected override string IdentifierColumnName
		{
			get { return "Id"; }
		}

		protected override void BeforeAddOrInsert(SpecialGroupValue entity)
		{
			this.AddLog(entity);
		}

		protected override void BeforeUpdateOrSaveChanges(SpecialGroupValue entity)
		{
			this.AddLog(entity);
		}

		protected override void BeforeRemoveOrDelete(SpecialGroupValue entity)
		{
			if (entity == null)
				throw new ConcurrencyConflictException(OperationResultStatus.FailedDueToDataConcurrencyConflict);
		}

		/// <summary>
		/// Dapper turns each property of the anonymous object into a parameter of the same name, so
		/// SpecialGrouCode must keep that spelling to match the procedure. A commandTimeout of 0
		/// sets no time limit. The method returns nothing, not even the affected row count.
		/// </summary>
		public void MergeSpecialGroupValue(int sourceSpecialGroupValueId, int destinationSpecialGroupValueId, int specialGrouCode)
		{
			// The cast throws InvalidCastException if AdoConnection is not a SqlConnection. The
			// using block disposes the connection when the call ends, including on error.
			using (var con = (SqlConnection)GetSqlConnection().AdoConnection)
			{
				con.Execute(mstrWhitelistOneToManySql, new
				{ 
												SourceSpecialGroupValueId = sourceSpecialGroupValueId, 
												DestinationSpecialGroupValueId = destinationSpecialGroupValueId, 
												SpecialGrouCode				   = specialGrouCode
											}, commandTimeout: 0, commandType: CommandType.StoredProcedure);
			}
		}

	}
}
