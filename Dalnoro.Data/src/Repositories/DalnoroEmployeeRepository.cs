/*
 * Reads and updates employee records through SQL text assembled at run time and run with Dapper.
 * Each search picks its row source (the state-at-date function or the Employee table, both aliased
 * e), gets filter conditions from BuildEmployeeFilter and sort and row-number fragments from the
 * PagingData, then formats them into a SQL template chosen by whether paging is requested. Search,
 * GetEmployeeNumber and GetCount also append join clauses to the source, from a settings flag and
 * from CreateWhereStatement. Each Update method formats one statement per entity, joins them into
 * a single batch and executes it once. The workflow role comes from a stored procedure.
 */
namespace Dalnoro.Data.Repositories
{
	using System.Text;
	using System.Linq;
	using System.Collections.Generic;
	using Dapper;
	using Dalnoro.Data.Assets;
	using Dalnoro.Common;
	using Dalnoro.SharedConcepts.GeneralDefinitions;
	using Dalnoro.SharedConcepts.FilterDefinition;
	using Dalnoro.ServiceShared.Dto.Dalnoro;
	using Dalnoro.SharedConcepts.WorkflowDefinitions;
	using ServiceShared.Dto.Dalnoro;

	/// <summary>
	/// SQL templates, join fragments, SortColumnNames and BuildEmployeeFilter are used unqualified
	/// without being declared here, so they come from the base repository. Every public method
	/// opens its own connection from _connectionFactory, applies the factory's command timeout, and
	/// disposes the connection before returning.
	/// </summary>
	public class DalnoroEmployeeRepository : DalnoroEmployeeBaseRepository, IDalnoroEmployeeRepository
	{
		#region Constructors
		public DalnoroEmployeeRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
		{
		}
		#endregion Constructors

		/// <summary>
		/// Returns summary rows for the filtered, sorted and optionally paged employee set. When
		/// searchInfo is null it returns every row from the chosen source, unsorted and unpaged.
		/// </summary>
		public List<NewDalnoroEmployeeSummary> SearchSummary(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
		{
			string command;
			// Both sources are aliased e, so the same filter conditions work whether currentState
			// is true or false.
			string employeeTable = (currentState ? "[dbo].dalnoro_emp_EmployeeStateAtDate(NULL) AS e" : "[dbo].[Employee] AS e");

			if (searchInfo != null)
			{
				// BuildEmployeeFilter receives the alias of the employee source and one alias each
				// for section, employee type, grade, position, group and five special-group
				// values, so the conditions it returns can name those aliases.
				var whereConditions = BuildEmployeeFilter(searchInfo.Filter, currentState, "e", "s", "et", "grd", "p", "g", "spgv1", "spgv2", "spgv3", "spgv4", "spgv5");
				var groupSection = searchInfo.GetSortStatement(SortColumnNames, string.Empty);
				// The row-number fragment is used only by the paged template and is computed even
				// when the query is not paged.
				var orderColumns = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

				// In the paged template, the table expression fills the fourth placeholder ({3})
				// after the conditions, sort and row-number fragments. In the unpaged template it
				// fills the third ({2}), so the two templates must keep those positions.
				if (searchInfo.IsPaged())
				{
					command =
						string.Format
						(
							CommandSelectSummaryWithPaging, whereConditions, groupSection,
							orderColumns, employeeTable
						);
				}
				else
				{
					command = string.Format(CommandSelectSummary, whereConditions, groupSection, employeeTable);
				}

				using (var connection = _connectionFactory.GetConnection())
				{
					// Paging and filter values reach SQL Server as Dapper parameters from
					// GetParameters, not as text. ToList runs inside the using block, so the rows
					// are read before the connection is disposed.
					return connection
									.Query<NewDalnoroEmployeeSummary>
										(
											command,
											searchInfo.GetParameters(),
											commandTimeout: _connectionFactory.GetCommandTimeout(),
											commandType: System.Data.CommandType.Text
										)
									.ToList();
				}
			}

			// With no search info, the conditions and sort placeholders are filled with empty
			// strings and the query runs without parameters.
			command = string.Format(CommandSelectSummary, string.Empty, string.Empty, employeeTable);
			using (var connection = _connectionFactory.GetConnection())
			{
				return connection
								.Query<NewDalnoroEmployeeSummary>
									(
										command,
										commandTimeout: _connectionFactory.GetCommandTimeout(),
										commandType: System.Data.CommandType.Text
									)
								.ToList();
			}
		}

		/// <summary>
		/// Works the same way as SearchSummary but uses the Sp templates and maps rows to
		/// NewDalnoroEmployeeSummarySp. A change to one method's flow usually has to be repeated in
		/// the other.
		/// </summary>
		public List<NewDalnoroEmployeeSummarySp> SearchSummarySp(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
		{
			string command;
			string employeeTable = (currentState ? "[dbo].dalnoro_emp_EmployeeStateAtDate(NULL) AS e" : "[dbo].[Employee] AS e");

			if (searchInfo != null)
			{
				var whereConditions = BuildEmployeeFilter(searchInfo.Filter, currentState, "e", "s", "et", "grd", "p", "g", "spgv1", "spgv2", "spgv3", "spgv4", "spgv5");
				var groupSection = searchInfo.GetSortStatement(SortColumnNames, string.Empty);
				var orderColumns = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

				if (searchInfo.IsPaged())
				{
					command =
						string.Format
						(
							CommandSelectSummarySpWithPaging, whereConditions, groupSection,
							orderColumns, employeeTable
						);
				}
				else
				{
					command = string.Format(CommandSelectSummarySp, whereConditions, groupSection, employeeTable);
				}

				using (var connection = _connectionFactory.GetConnection())
				{
					return connection
									.Query<NewDalnoroEmployeeSummarySp>
										(
											command,
											searchInfo.GetParameters(),
											commandTimeout: _connectionFactory.GetCommandTimeout(),
											commandType: System.Data.CommandType.Text
										)
									.ToList();
				}
			}

			command = string.Format(CommandSelectSummarySp, string.Empty, string.Empty, employeeTable);
			using (var connection = _connectionFactory.GetConnection())
			{
				return connection
								.Query<NewDalnoroEmployeeSummarySp>
									(
										command,
										commandTimeout: _connectionFactory.GetCommandTimeout(),
										commandType: System.Data.CommandType.Text
									)
								.ToList();
			}
		}

		/// <summary>
		/// Returns full employee rows. Unlike the summary searches, it extends the source
		/// expression with join clauses before formatting, so the template's source placeholder
		/// receives the table plus its joins.
		/// </summary>
		public List<NewDalnoroEmployee> Search(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
		{
			string command;
			StringBuilder selectStatement = new StringBuilder();
			selectStatement.Append(currentState ? "[dbo].dalnoro_emp_EmployeeStateAtDate(NULL) AS e" : "[dbo].[Employee] AS e");
			var isWhere = false;
			// The section join is added up front only for the plain Employee table when
			// HideNonCorpSections is on. isWhere records this so that CreateWhereStatement does
			// not append the same join a second time.
			if (!currentState && AppSettings.HideNonCorpSections)
			{
				selectStatement.Append(CommandJoinSection);
				isWhere = true;
			}

			if (searchInfo != null)
			{
				var whereConditions = BuildEmployeeFilter(searchInfo.Filter, currentState, "e", "s", "et", "grd", "p", "g", "spgv1", "spgv2", "spgv3", "spgv4", "spgv5");
				// Join clauses are added only when a filter object exists. With a null filter, the
				// source stays as the table alone or the table plus the section join.
				if (searchInfo?.Filter != null)
				{
					// The returned text is join clauses, not a WHERE clause. It is appended
					// directly after the source, so it ends up inside the FROM part of the
					// template.
					selectStatement.Append(CreateWhereStatement(searchInfo?.Filter, isWhere));
				}

				var groupSection = searchInfo.GetSortStatement(SortColumnNames, string.Empty);
				var orderColumns = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

				// The same placeholder layout as the summary searches applies: the source is {3}
				// when paged and {2} when not.
				if (searchInfo.IsPaged())
				{
					command =
							string.Format
							(
								CommandSelectFullWithPaging, whereConditions, groupSection,
								orderColumns, selectStatement.ToString()
							);
				}
				else
				{
					command =
							string.Format
							(
								CommandSelectFull, whereConditions,
								groupSection, selectStatement.ToString()
							);
				}

				using (var connection = _connectionFactory.GetConnection())
				{
					return connection
									.Query<NewDalnoroEmployee>
									(
										command,
										searchInfo.GetParameters(),
										commandTimeout: _connectionFactory.GetCommandTimeout(),
										commandType: System.Data.CommandType.Text
									)
									.ToList();
				}
			}

			// Even without search info, the settings-driven section join in selectStatement is
			// kept.
			command = string.Format(CommandSelectFull, string.Empty, string.Empty, selectStatement.ToString());
			using (var connection = _connectionFactory.GetConnection())
			{
				return connection
								.Query<NewDalnoroEmployee>
								(
									command,
									commandTimeout: _connectionFactory.GetCommandTimeout(),
									commandType: System.Data.CommandType.Text
								)
								.ToList();
			}
		}

		/// <summary>
		/// Builds the source and joins exactly as Search does, but formats the employee-number
		/// templates and maps the first column of each row to a long.
		/// </summary>
		public List<long> GetEmployeeNumber(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
		{
			string command;
			StringBuilder selectStatement = new StringBuilder();
			selectStatement.Append(currentState ? "[dbo].dalnoro_emp_EmployeeStateAtDate(NULL) AS e" : "[dbo].[Employee] AS e");
			var isWhere = false;
			// Same rule as in Search: with HideNonCorpSections on and currentState false, the
			// section join is added here and then suppressed in CreateWhereStatement.
			if (!currentState && AppSettings.HideNonCorpSections)
			{
				selectStatement.Append(CommandJoinSection);
				isWhere = true;
			}

			if (searchInfo != null)
			{
				var whereConditions = BuildEmployeeFilter(searchInfo.Filter, currentState, "e", "s", "et", "grd", "p", "g", "spgv1", "spgv2", "spgv3", "spgv4", "spgv5");
				if (searchInfo?.Filter != null)
				{
					selectStatement.Append(CreateWhereStatement(searchInfo?.Filter, isWhere));
				}

				var groupSection = searchInfo.GetSortStatement(SortColumnNames, string.Empty);
				var orderColumns = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");

				if (searchInfo.IsPaged())
				{
					command =
							string.Format
							(
								CommandSelectEmployeeNumberWithPaging, whereConditions, groupSection,
								orderColumns, selectStatement.ToString()
							);
				}
				else
				{
					command =
							string.Format
							(
								CommandSelectEmployeeNumber, whereConditions,
								groupSection, selectStatement.ToString()
							);
				}

				using (var connection = _connectionFactory.GetConnection())
				{
					// Query<long> maps the first column of each row. The list keeps the template's
					// order, which is the requested sort when one is given.
					return connection
									.Query<long>
									(
										command,
										searchInfo.GetParameters(),
										commandTimeout: _connectionFactory.GetCommandTimeout(),
										commandType: System.Data.CommandType.Text
									)
									.ToList();
				}
			}

			command = string.Format(CommandSelectEmployeeNumber, string.Empty, string.Empty, selectStatement.ToString());
			using (var connection = _connectionFactory.GetConnection())
			{
				return connection
								.Query<long>
								(
									command,
									commandTimeout: _connectionFactory.GetCommandTimeout(),
									commandType: System.Data.CommandType.Text
								)
								.ToList();
			}
		}

		/// <summary>
		/// Counts matching rows with the same source, joins and filter as Search, so the count
		/// lines up with Search's unpaged result for the same input.
		/// </summary>
		public int GetCount(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
		{
			StringBuilder selectStatement = new StringBuilder();
			selectStatement.Append(currentState ? "[dbo].dalnoro_emp_EmployeeStateAtDate(NULL) AS e" : "[dbo].[Employee] AS e");
			var isWhere = false;
			if (!currentState && AppSettings.HideNonCorpSections)
			{
				selectStatement.Append(CommandJoinSection);
				isWhere = true;
			}

			if (searchInfo != null)
			{
				var whereConditions = BuildEmployeeFilter(searchInfo.Filter, currentState, "e", "s", "et", "grd", "p", "g", "spgv1", "spgv2", "spgv3", "spgv4", "spgv5");
				if (searchInfo?.Filter != null)
				{
					selectStatement.Append(CreateWhereStatement(searchInfo?.Filter, isWhere));
				}

				using (var connection = _connectionFactory.GetConnection())
				{
					// The count template takes only two placeholders: the conditions at {0} and
					// the source with its joins at {1}. Sort and paging fragments are not built.
					return connection
									.ExecuteScalar<int>
									(
										string.Format(CommandSelectCount, whereConditions, selectStatement.ToString()),
										searchInfo.GetParameters(),
										commandTimeout: _connectionFactory.GetCommandTimeout(),
										commandType: System.Data.CommandType.Text
									);
				}
			}

			// With null search info, the count covers the whole source with no conditions and no
			// parameters.
			using (var connection = _connectionFactory.GetConnection())
			{
				return connection
								.ExecuteScalar<int>
								(
									string.Format(CommandSelectCount, string.Empty, selectStatement.ToString()),
									commandTimeout: _connectionFactory.GetCommandTimeout(),
									commandType: System.Data.CommandType.Text
								);
			}
		}

		/// <summary>
		/// Sets the over-limitation columns for each given employee. The pattern here is shared by
		/// every Update method below: one statement per entity, concatenated, then sent in a single
		/// Execute call.
		/// </summary>
		public void UpdateOverLimitation(List<NewDalnoroEmployee> entities)
		{
			// A null or empty list returns before any SQL is built or any connection is opened.
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				// Values are embedded in the SQL text rather than passed as parameters. Emp_No is
				// last in every Update method, after the columns being set, and the values must
				// follow the template's placeholder order.
				updateCommand.Append(string.Format(CommandUpdateOverLimitation, SqlLiteralExtensions.ToSqlValues(item.Prev_BNOver, item.After_BNOver, item.Bain_BNOver, item.Holiday_BNOver, item.MinHolidOver, item.MaxHolidOver, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				// All the appended statements go in one command, so a list of 500 entities
				// produces one round trip carrying 500 statements.
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateFixKar(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				// Only Fix_Kar is set, keyed by Emp_No.
				updateCommand.Append(string.Format(CommandUpdateFixKar, SqlLiteralExtensions.ToSqlValues(item.Fix_Kar, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdatePeldavia(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				// Only Peldavia_Prsnt is set, keyed by Emp_No.
				updateCommand.Append(string.Format(CommandUpdatePeldavia, SqlLiteralExtensions.ToSqlValues(item.Peldavia_Prsnt, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateMazadAndKasrEsth(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				// This sets the four Kasr fields that UpdateKasrEsthAndBh also writes, plus
				// Ez_Type and the three Mazad times. The nine values must match the template's
				// placeholder order.
				updateCommand.Append(string.Format(CommandUpdateMazadAndKasrEsth, SqlLiteralExtensions.ToSqlValues(item.Ez_Type, item.Mazad_Time, item.Mazad_TimeR, item.Mazad_TimeRz, item.Kasr_Esth, item.Holiday_KasrEsth, item.Kasr_EsthType, item.Holiday_KasrBh, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateEstehSaveMain(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				// Writes both Esteh_Save_Main and Esteh_Save in the same statement.
				updateCommand.Append(string.Format(CommandUpdateEstehSaveMain, SqlLiteralExtensions.ToSqlValues(item.Esteh_Save_Main, item.Esteh_Save, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateEjbari(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				updateCommand.Append(string.Format(CommandUpdateEjbari, SqlLiteralExtensions.ToSqlValues(item.Ejbari_Mor, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateJobran(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				// RJobran comes before MJobran to match the template's placeholder order.
				updateCommand.Append(string.Format(CommandUpdateJobran, SqlLiteralExtensions.ToSqlValues(item.RJobran, item.MJobran, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateFloatingInformation(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				// Six floating-time settings, then Emp_No.
				updateCommand.Append(string.Format(CommandUpdateFloatingInformation, SqlLiteralExtensions.ToSqlValues(item.DelayFloatingTime, item.HurryFloatingTime, item.ExitFloatingTime, item.MaxFloatingTime, item.MaxFloatingCount, item.FloatingToMor, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateFloatingType(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				// FloatingType and FloatingState are written together, so one cannot change
				// without the other being overwritten.
				updateCommand.Append(string.Format(CommandUpdateFloatingType, SqlLiteralExtensions.ToSqlValues(item.FloatingType, item.FloatingState, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateSysActive(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				updateCommand.Append(string.Format(CommandUpdateSysActive, SqlLiteralExtensions.ToSqlValues(item.Sys_Active, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateKasrEsthAndBh(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				// The base of the two methods below, which add HospitalProductivityId or the three
				// work-history fields after these same four values.
				updateCommand.Append(string.Format(CommandUpdateKasrEsthAndBh, SqlLiteralExtensions.ToSqlValues(item.Kasr_Esth, item.Holiday_KasrEsth, item.Kasr_EsthType, item.Holiday_KasrBh, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateKasrEsthAndBhAndHospitalProductivity(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				// HospitalProductivityId sits between the four Kasr fields and Emp_No.
				updateCommand.Append(string.Format(CommandUpdateKasrEsthAndBhAndHospitalProductivity, SqlLiteralExtensions.ToSqlValues(item.Kasr_Esth, item.Holiday_KasrEsth, item.Kasr_EsthType, item.Holiday_KasrBh, item.HospitalProductivityId, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateKasrEsthAndBhAndWorkHistory(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				// Three work-history values follow the four Kasr fields, making eight arguments in
				// all with Emp_No last.
				updateCommand.Append(string.Format(CommandUpdateKasrEsthAndBhAndWorkHistory, SqlLiteralExtensions.ToSqlValues(item.Kasr_Esth, item.Holiday_KasrEsth, item.Kasr_EsthType, item.Holiday_KasrBh, item.MonthOfKhedmat, item.HardWorkPercent, item.UnusualTurnShiftTime, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateEndDate(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				// Only End_Date is written here. UpdateIsCut also writes End_Date, together with
				// Cut_Reason.
				updateCommand.Append(string.Format(CommandUpdateEndDate, SqlLiteralExtensions.ToSqlValues(item.End_Date, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateIsCut(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				updateCommand.Append(string.Format(CommandUpdateIsCut, SqlLiteralExtensions.ToSqlValues(item.End_Date, item.Cut_Reason, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public void UpdateReemployment(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				// Only Emp_Date is written here, keyed by Emp_No.
				updateCommand.Append(string.Format(CommandUpdateReemployment, SqlLiteralExtensions.ToSqlValues(item.Emp_Date, item.Emp_No)));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		/// <summary>
		/// Returns null when the procedure returns no row or a null first column. Otherwise it
		/// returns the integer cast to RoleEnumeration.
		/// </summary>
		public RoleEnumeration? GetEmployeeWorkflowRole(long employeeNumber)
		{
			RoleEnumeration? role = null;
			using (var connection = _connectionFactory.GetConnection())
			{
				// The anonymous object supplies a parameter named employeeNumber, which is the
				// name the stored procedure must accept. QueryFirstOrDefault<int?> reads the first
				// column of the first row only.
				var roleId = connection
								.QueryFirstOrDefault<int?>
									(
										CommandEmployeeGetRole,
										new { employeeNumber },
										commandTimeout: _connectionFactory.GetCommandTimeout(),
										commandType: System.Data.CommandType.StoredProcedure
									);
				if (roleId.HasValue)
				{
					// A C# enum cast accepts any integer, so a value of 7 becomes
					// (RoleEnumeration)7 even if no member has that value.
					role = (RoleEnumeration)roleId.Value;
				}
			}

			return role;
		}


		/// <summary>
		/// Despite its name, it returns only JOIN fragments, one for each filter field that is set,
		/// in a fixed order: section, employee type, grade, position, group, then special groups 1
		/// to 5. Whitespace-only strings count as unset. With nothing set it returns an empty
		/// string. newEmployeeFilter must not be null.
		/// </summary>
		private static string CreateWhereStatement(NewEmployeeFilter newEmployeeFilter, bool valueFromCall)
		{
			StringBuilder whereStatement = new StringBuilder();

			// A join is added for each condition of the filter that names a joined table's
			// alias; the section may already be joined (valueFromCall) for the non-corporate
			// sections' condition.
			if (!valueFromCall)
			{
				// A section join is needed by either a section title or any branch code. A
				// non-empty BranchCodes list with a blank title still adds the join.
				if (!string.IsNullOrWhiteSpace(newEmployeeFilter.SectionTitle) || CollectionHelper.IsCollectionNotNullOrEmpty(newEmployeeFilter.BranchCodes))
				{
					whereStatement.Append(CommandJoinSection);
				}
			}

			// Each remaining field adds its own join independently, so a filter with GradeTitle
			// and SpecialGroup2Value set produces the grade join followed by the special-group-2
			// join.
			if (!string.IsNullOrWhiteSpace(newEmployeeFilter.EmpTypeTitle))
			{
				whereStatement.Append(CommandJoinEmpType);
			}

			if (!string.IsNullOrWhiteSpace(newEmployeeFilter.GradeTitle))
			{
				whereStatement.Append(CommandJoinGrade);
			}

			if (!string.IsNullOrWhiteSpace(newEmployeeFilter.PositionTitle))
			{
				whereStatement.Append(CommandJoinPosition);
			}

			if (!string.IsNullOrWhiteSpace(newEmployeeFilter.GroupTitle))
			{
				whereStatement.Append(CommandJoinGroup);
			}

			// The five special-group checks use separate join constants, so each can be joined at
			// the same time as the others.
			if (!string.IsNullOrWhiteSpace(newEmployeeFilter.SpecialGroup1Value))
			{
				whereStatement.Append(CommandJoinSpecialGroup1);
			}

			if (!string.IsNullOrWhiteSpace(newEmployeeFilter.SpecialGroup2Value))
			{
				whereStatement.Append(CommandJoinSpecialGroup2);
			}

			if (!string.IsNullOrWhiteSpace(newEmployeeFilter.SpecialGroup3Value))
			{
				whereStatement.Append(CommandJoinSpecialGroup3);
			}

			if (!string.IsNullOrWhiteSpace(newEmployeeFilter.SpecialGroup4Value))
			{
				whereStatement.Append(CommandJoinSpecialGroup4);
			}

			if (!string.IsNullOrWhiteSpace(newEmployeeFilter.SpecialGroup5Value))
			{
				whereStatement.Append(CommandJoinSpecialGroup5);
			}

			// The caller appends this text straight after the source expression, so each fragment
			// must begin as a complete join clause.
			return whereStatement.ToString();
		}
	}
}
