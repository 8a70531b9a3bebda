/*
 * Reads and writes employee-year-spec rows, each picked by employee number, spec code and year and
 * holding twelve values M1 to M12. Insert lets Dapper bind entity properties as parameters, while
 * Update, Delete and SelectWithKey format entity values straight into SQL text templates. Update
 * and Delete join one statement per entity and send them as a single batch. Search fills
 * CommandSelect's two slots with a WHERE and an ORDER BY built from the filter, and BulkUpdate
 * hands a whole set of employees to a stored procedure. Each list method returns early on a null
 * or empty list without opening a connection.
 */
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
        /// <summary>
        /// Every method opens its own connection from this factory and disposes it before
        /// returning, so no connection or transaction is shared between calls.
        /// </summary>
        public EmpYearSpecRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }

        public void Insert(List<NewEmpYearSpec> entities)
        {

            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
            {
                return;
            }

            // CommandInsert's placeholders are prefixes glued onto the column-named parameters,
            // which Dapper binds from each entity in turn.
            var sqlCommand = string.Format(CommandInsert, Enumerable.Repeat<object>("@", 15).ToArray());

            using (var connection = _connectionFactory.GetConnection())
            {
                // Dapper runs the command once for each entity in the list, binding that entity's
                // properties to the parameters of the same name.
                connection.Execute(sqlCommand, entities, null, _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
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
                // KeyedValues supplies fifteen arguments, so a template placeholder {0} gets M1,
                // {11} gets M12, {12} Emp_No, {13} SpecCode and {14} Year. A null value becomes an
                // empty string in the text.
                sqlCommandBuilder.Append(string.Format(CommandUpdate, KeyedValues(current)));
            };

            using (var connection = _connectionFactory.GetConnection())
            {
                // The whole batch goes in one round trip with no parameters, because every value
                // is already in the text. The scalar result is discarded.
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
                // Same argument list as Update, so CommandDelete may use the month slots or only
                // the key slots {12} to {14}.
                sqlCommandBuilder.Append(string.Format(CommandDelete, KeyedValues(current)));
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
                // The filter's conditions are written against the alias eysp, which CommandSelect
                // must declare for the clause to resolve.
                var whereClause = BuildWhereClause(searchInfo.Filter, "eysp");
                var orderByClause = searchInfo.GetSortStatement(SortColumns, "");

                sqlCommand = string.Format(CommandSelect, whereClause, orderByClause);

                using (var connection = _connectionFactory.GetConnection())
                {
                    result = connection.Query<NewEmpYearSpec>(sqlCommand, searchInfo.GetParameters(), commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text).ToList();
                }
            }
            else
            {
                // With no search info both slots stay empty, so the query has no filter or
                // ordering and returns every row the template selects.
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

            // Each entity's key is formatted through EmpYearSpecKey and the keys are comma-joined
            // inside one pair of parentheses. For example, two entities give "(k1,k2)", where k1
            // and k2 are their formatted keys.
            var criteria = "(" + string.Join(",", entities.Select(e => string.Format(EmpYearSpecKey, e.Emp_No, e.SpecCode, e.Year))) + ")";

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

            // The numbers travel as one comma-separated string parameter, so [101, 205] is sent as
            // "101,205" and the procedure receives the whole set in one call.
            string employeeNumbersCount = string.Join(",", employeeNumbers);

            using (var connection = _connectionFactory.GetConnection())
            {
                // sharedParamteres must not be null, since its members are read while building the
                // parameter object. Both the update and insert change-type codes are passed as
                // ints, and ApplicationType is passed as a nullable int.
                connection.Execute(
                    CommandProcedureBulkUpdateForYearSpec,
                    new
                    {
                        UserId = sharedParamteres.UserSerial,
                        Username = sharedParamteres.Username,
                        ApplicationId = (int?)sharedParamteres.ApplicationType,
                        ChangeTypeForUpdate = (int)ChangeTypesForLog.Update,
                        ChangeTypeForInsert = (int)ChangeTypesForLog.Insert,
                        AdditionalInformation = additionalInformation,
                        EmployeeNumbers = employeeNumbersCount,
                        SpecCode = specCode,
                        Month = month,
                        Year = year,
                        ValueForSet = valueForSet,
                        DefaultValue = defaultValue
                    },
                    commandTimeout: _connectionFactory.GetCommandTimeout(),
                    commandType : CommandType.StoredProcedure);
            }

        }

        /// <summary>
        /// The argument list CommandUpdate and CommandDelete share: M1 to M12, then Emp_No,
        /// SpecCode and Year, which pick the row.
        /// </summary>
        private static object[] KeyedValues(NewEmpYearSpec current)
        {
            // The order here is the contract with both templates. Moving a key ahead of the months
            // would shift every placeholder index.
            return new object[]
            {
                current.M1, current.M2, current.M3, current.M4, current.M5, current.M6,
                current.M7, current.M8, current.M9, current.M10, current.M11, current.M12,
                current.Emp_No, current.SpecCode, current.Year
            };
        }

        #endregion
    }

    #endregion
}
