using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using ServiceShared;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Data.Shared
{

    #region Repository


    public class EmpYearSpecRepository : EmpYearSpecBaseRepository, IEmpYearSpecRepository
    {
        #region ReGion "Methods"
        public EmpYearSpecRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        public void Insert(List<NewEmpYearSpec> entities)
        {

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return;
            }

            var sqlCommandBuilder = new StringBuilder();


            foreach (var current in entities)
            {
                sqlCommandBuilder.Append(string.Format(CommandInsert,
                    current.EmployeeNumber,
                    current.YearCode,
                    current.SpecCode,
                    current.Month,
                    current.SpecValue,
                    current.IsDefault,
                    current.InsuranceType,
                    current.ExtraValue,
                    current.IsCalculateInSalary,
                    current.IsIndividualSpec   ,
                    current.PrivateSpecValue,
                    current.TaxType,
                    current.IsTaxable,
                    current.IsInsurable,
                        current.IsEditable) );
            };

            using (var connection = _connectionFactory.GetConnection())
            {
                connection.ExecuteScalar(sqlCommandBuilder.ToString(), null, null, _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }


        }

        public void Update(List<NewEmpYearSpec> entities)
        {

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return;
            }

            var sqlCommandBuilder = new StringBuilder();


            foreach (var current in entities)
            {
                sqlCommandBuilder.Append(string.Format(CommandUpdate,
                    current.Month,
                    current.SpecValue,
                    current.IsDefault,
                    current.InsuranceType,
                    current.ExtraValue,
                    current.IsCalculateInSalary,
                    current.IsIndividualSpec,
                    current.PrivateSpecValue,
                    current.TaxType,
                    current.IsTaxable,
                    current.IsInsurable,
                    current.IsEditable,
                    current.EmployeeNumber,
                    current.YearCode,
                    current.SpecCode)); 
            };

            using (var connection = _connectionFactory.GetConnection())
            {
                connection.ExecuteScalar(sqlCommandBuilder.ToString(), null, null, _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }


        }

        public void Delete(List<NewEmpYearSpec> entities)
        {

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return;
            }

            var sqlCommandBuilder = new StringBuilder();


            foreach (var current in entities)
            {
                sqlCommandBuilder.Append(string.Format(CommandDelete,
                    current.EmployeeNumber,
                    current.YearCode,
                    current.SpecCode));
            };

            using (var connection = _connectionFactory.GetConnection())
            {
                connection.ExecuteScalar(sqlCommandBuilder.ToString(), null, null, _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
            }


        }

        public List<NewEmpYearSpec> Search(PagingData<EmpYearSpecFilter, EmpYearSpecSortEnumeration> searchInfo)
        {
            string sqlCommand;
            List<NewEmpYearSpec> result;

            if (searchInfo != null)
            {
                var whereClause = BuildWhereClause(searchInfo.Filter, "eysp");
                var orderByClause = BuildSortExpression(searchInfo, SortColumns, "");

                sqlCommand = string.Format(CommandSelect, whereClause, orderByClause);

                using (var connection = _connectionFactory.GetConnection())
                {
                    result = connection.Query<NewEmpYearSpec>(sqlCommand, searchInfo.Filter, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
            }
            else
            {
                sqlCommand = string.Format(CommandSelect, string.Empty, string.Empty);

                using (var connection = _connectionFactory.GetConnection())
                {
                    result = connection.Query<NewEmpYearSpec>(sqlCommand, null, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
            }
            return ( result );
        }

        public List<NewEmpYearSpec> SelectWithKey(List<NewEmpYearSpec> entities)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return new List<NewEmpYearSpec>();
            }

            var criteria = string.Join(",", entities.Select(e => $"'{e.EmployeeNumber}%{e.YearCode}%{e.SpecCode}'"));

            using (var connection = _connectionFactory.GetConnection())
            {
                return connection.Query<NewEmpYearSpec>(string.Format(CommandSelectWithKey, criteria), null, commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
            }

        }

        public void BulkUpdate(List<long> employeeNumbers, int? specCode, int? month, int? year, int? valueForSet, int? defaultValue, SharedParameters sharedParamteres, string additionalInformation)
        {

            if (CollectionHelper.IsCollectionNullOrEmpty(employeeNumbers))
            {
                return;
            }

            string employeeNumbersCount = string.Join(",", employeeNumbers);

            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(
                    CommandProcedureBulkUpdateForYearSpec,
                    new
                    {
                        UserId = sharedParamteres.GuidUserId,
                        IpAddress = sharedParamteres.IpAdress,
                        ApplicationId = sharedParamteres.Application,
                        ActionType = (int)ActionTypeEnum.Edit,
                        EntityType = (int)EntityTypeEnum.EmpYearSpec,
                        AdditionalInformation = additionalInformation,
                        EmployeeNumbers = employeeNumbersCount,
                        SpecCode = specCode,
                        Month = month,
                        Year = year,
                        ValueForSet = valueForSet,
                        DefaultValue = defaultValue
                    },
                    commandTimeout: _connectionFactory.GetCommandTimeout(),
                    commandType : CommandType.Text);
            }

        }

        #endregion
    }

    #endregion
}
