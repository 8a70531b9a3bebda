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

	public class DalnoroEmployeeRepository : DalnoroEmployeeBaseRepository, IDalnoroEmployeeRepository
	{
		#region Constructors
		public DalnoroEmployeeRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
		{
		}
		#endregion Constructors

		public List<NewDalnoroEmployeeSummary> SearchSummary(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
		{
			string command;
			string employeeTable = (currentState ? "[dbo].dalnoro_emp_EmployeeStateAtDate(NULL) AS e" : "[dbo].[Employee] AS e");

			if (searchInfo != null)
			{
				var whereConditions = BuildEmployeeFilter(searchInfo.Filter, currentState, "e", "s", "et", "grd", "p", "g", "spgv1", "spgv2", "spgv3", "spgv4", "spgv5");
				var groupSection = GenerateGroupByPart(searchInfo, SortColumnNames, string.Empty);
				var orderColumns = GenerateOrderColumns(searchInfo, "tmp", " RowNumber  ");

				if (searchInfo.RowNumberStart != Constant.AllRows)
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
					return connection
									.Query<NewDalnoroEmployeeSummary>
										(
											command,
											searchInfo.Filter,
											commandTimeout: _connectionFactory.GetCommandTimeout(),
											commandType: System.Data.CommandType.Text
										)
									.ToList();
				}
			}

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

		public List<NewDalnoroEmployeeSummarySp> SearchSummarySp(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
		{
			string command;
			string employeeTable = (currentState ? "[dbo].dalnoro_emp_EmployeeStateAtDate(NULL) AS e" : "[dbo].[Employee] AS e");

			if (searchInfo != null)
			{
				var whereConditions = BuildEmployeeFilter(searchInfo.Filter, currentState, "e", "s", "et", "grd", "p", "g", "spgv1", "spgv2", "spgv3", "spgv4", "spgv5");
				var groupSection = GenerateGroupByPart(searchInfo, SortColumnNames, string.Empty);
				var orderColumns = GenerateOrderColumns(searchInfo, "tmp", " RowNumber  ");

				if (searchInfo.RowNumberStart != Constant.AllRows)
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
											searchInfo.Filter,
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

		public List<NewDalnoroEmployee> Search(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
		{
			string command;
			StringBuilder selectStatement = new StringBuilder();
			selectStatement.Append(currentState ? "[dbo].dalnoro_emp_EmployeeStateAtDate(NULL) AS e" : "[dbo].[Employee] AS e");
			var isWhere = false;
			if (!currentState && NeedToAddEmployeeTypeHistoryJoin())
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

				var groupSection = GenerateGroupByPart(searchInfo, SortColumnNames, string.Empty);
				var orderColumns = GenerateOrderColumns(searchInfo, "tmp", " RowNumber  ");

				if (searchInfo?.RowNumberStart != Constant.AllRows)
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
										searchInfo?.Filter,
										commandTimeout: _connectionFactory.GetCommandTimeout(),
										commandType: System.Data.CommandType.Text
									)
									.ToList();
				}
			}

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

		public List<long> GetEmployeeNumber(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
		{
			string command;
			StringBuilder selectStatement = new StringBuilder();
			selectStatement.Append(currentState ? "[dbo].dalnoro_emp_EmployeeStateAtDate(NULL) AS e" : "[dbo].[Employee] AS e");
			var isWhere = false;
			if (!currentState && NeedToAddEmployeeTypeHistoryJoin())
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

				var groupSection = GenerateGroupByPart(searchInfo, SortColumnNames, string.Empty);
				var orderColumns = GenerateOrderColumns(searchInfo, "tmp", " RowNumber  ");

				if (searchInfo?.RowNumberStart != Constant.AllRows)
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
					return connection
									.Query<long>
									(
										command,
										searchInfo?.Filter,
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

		public int GetCount(PagingData<NewEmployeeFilter, NewEmployeeSortEnumeration> searchInfo, bool currentState)
		{
			StringBuilder selectStatement = new StringBuilder();
			selectStatement.Append(currentState ? "[dbo].dalnoro_emp_EmployeeStateAtDate(NULL) AS e" : "[dbo].[Employee] AS e");
			var isWhere = false;
			if (!currentState && NeedToAddEmployeeTypeHistoryJoin())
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
					return connection
									.ExecuteScalar<int>
									(
										string.Format(CommandSelectCount, whereConditions, selectStatement.ToString()),
										searchInfo?.Filter,
										commandTimeout: _connectionFactory.GetCommandTimeout(),
										commandType: System.Data.CommandType.Text
									);
				}
			}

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

		public void UpdateOverLimitation(List<NewDalnoroEmployee> entities)
		{
			if (CollectionHelper.IsCollectionNullOrEmpty(entities))
			{
				return;
			}

			StringBuilder updateCommand = new StringBuilder(string.Empty);
			foreach (var item in entities)
			{
				updateCommand.Append(string.Format(CommandUpdateOverLimitation, item.OverLimitation, item.OverLimitationHour, item.OverLimitationMinute, item.OverLimitationDay, item.OverLimitationAmount, item.OverLimitationPercent, item.Id));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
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
				updateCommand.Append(string.Format(CommandUpdateFixKar, item.FixKar, item.Id));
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
				updateCommand.Append(string.Format(CommandUpdatePeldavia, item.Peldavia, item.Id));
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
				updateCommand.Append(string.Format(CommandUpdateMazadAndKasrEsth, item.Mazad, item.MazadHour, item.MazadMinute, item.MazadAmount, item.KasrEsth, item.InsurancExemptionForm, item.InsurancExemptionTo, item.InsurancExemptionFrom, item.Id));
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
				updateCommand.Append(string.Format(CommandUpdateMazadAndKasrEsth, item.EstehSaveMain, item.EstehSaveMainHour, item.Id));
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
				updateCommand.Append(string.Format(CommandUpdateEjbari, item.Ejbari, item.Id));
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
				updateCommand.Append(string.Format(CommandUpdateJobran, item.Jobran, item.JobranHour, item.Id));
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
				updateCommand.Append(string.Format(CommandUpdateFloatingInformation, item.BaseOvertime, item.StartDateDuty, item.EndDateDuty, item.WorkingDayMonth, item.WorkingDayOvertime, item.MaximumFloatingHours, item.Id));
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
				updateCommand.Append(string.Format(CommandUpdateFloatingType, item.FloatingType, item.FloatingValue, item.Id));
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
				updateCommand.Append(string.Format(CommandUpdateSysActive, item.SysActive, item.Id));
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
				updateCommand.Append(string.Format(CommandUpdateKasrEsthAndBh, item.KasrEsth, item.InsurancExemptionForm, item.InsurancExemptionTo, item.InsurancExemptionFrom, item.Id));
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
				updateCommand.Append(string.Format(CommandUpdateKasrEsthAndBhAndHospitalProductivity, item.KasrEsth, item.InsurancExemptionForm, item.InsurancExemptionTo, item.InsurancExemptionFrom, item.HospitalProductivity, item.Id));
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
				updateCommand.Append(string.Format(CommandUpdateKasrEsthAndBhAndWorkHistory, item.KasrEsth, item.InsurancExemptionForm, item.InsurancExemptionTo, item.InsurancExemptionFrom, item.BeneficiaryCorporationCode, item.BeneficiaryIdentityNo, item.WorkHistory, item.Id));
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
				updateCommand.Append(string.Format(CommandUpdateEndDate, item.EndDate, item.Id));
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
				updateCommand.Append(string.Format(CommandUpdateIsCut, item.EndDate, item.IsCut ? "1" : "0", item.Id));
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
				updateCommand.Append(string.Format(CommandUpdateReemployment, item.Reemployment, item.Id));
			}

			using (var connection = _connectionFactory.GetConnection())
			{
				connection.Execute(updateCommand.ToString(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: System.Data.CommandType.Text);
			}
		}

		public RoleEnumeration? GetEmployeeWorkflowRole(long employeeNumber)
		{
			RoleEnumeration? role = null;
			using (var connection = _connectionFactory.GetConnection())
			{
				var roleId = connection
								.QueryFirstOrDefault<int?>
									(
										CommandEmployeeGetRole,
										new { employeeNumber },
										commandTimeout: _connectionFactory.GetCommandTimeout(),
										commandType: System.Data.CommandType.Text
									);
				if (roleId.HasValue)
				{
					role = (RoleEnumeration)roleId.Value;
				}
			}

			return role;
		}

		private static string CreateWhereStatement(NewEmployeeFilter newEmployeeFilter, bool valueFromCall)
		{
			StringBuilder whereStatement = new StringBuilder();

			if (!valueFromCall)
			{
				if (CollectionHelper.IsCollectionNotNullOrEmpty(newEmployeeFilter.SectionIds))
				{
					whereStatement.Append(CommandJoinSection);
				}
			}

			if (!valueFromCall)
			{
				if (CollectionHelper.IsCollectionNotNullOrEmpty(newEmployeeFilter.SectionCodes))
				{
					whereStatement.Append(CommandJoinSection);
				}
			}

			if (CollectionHelper.IsCollectionNotNullOrEmpty(newEmployeeFilter.EmployeeTypeIds))
			{
				whereStatement.Append(CommandJoinEmpType);
			}

			if (CollectionHelper.IsCollectionNotNullOrEmpty(newEmployeeFilter.GradeIds))
			{
				whereStatement.Append(CommandJoinGrade);
			}

			if (CollectionHelper.IsCollectionNotNullOrEmpty(newEmployeeFilter.PositionIds))
			{
				whereStatement.Append(CommandJoinPosition);
			}

			if (CollectionHelper.IsCollectionNotNullOrEmpty(newEmployeeFilter.GroupIds))
			{
				whereStatement.Append(CommandJoinGroup);
			}

			if (CollectionHelper.IsCollectionNotNullOrEmpty(newEmployeeFilter.SpecialGroup1Ids))
			{
				whereStatement.Append(CommandJoinSpecialGroup1);
			}

			if (CollectionHelper.IsCollectionNotNullOrEmpty(newEmployeeFilter.SpecialGroup2Ids))
			{
				whereStatement.Append(CommandJoinSpecialGroup2);
			}

			if (CollectionHelper.IsCollectionNotNullOrEmpty(newEmployeeFilter.SpecialGroup3Ids))
			{
				whereStatement.Append(CommandJoinSpecialGroup3);
			}

			if (CollectionHelper.IsCollectionNotNullOrEmpty(newEmployeeFilter.SpecialGroup4Ids))
			{
				whereStatement.Append(CommandJoinSpecialGroup4);
			}

			if (CollectionHelper.IsCollectionNotNullOrEmpty(newEmployeeFilter.SpecialGroup5Ids))
			{
				whereStatement.Append(CommandJoinSpecialGroup5);
			}

			return whereStatement.ToString();
		}
	}
}
