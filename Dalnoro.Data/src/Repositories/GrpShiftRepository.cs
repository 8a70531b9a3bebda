/*
 * Runs the GrpShift commands from its base class through Dapper on connections from the injected
 * factory, opening a new connection for each call and disposing it afterwards. Entities are passed
 * straight in as parameter objects, searches are put together from the filter and sort options,
 * and a single day column can be set for several groups at once.
 */
using System.Linq;
using System.Collections.Generic;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;

namespace Dalnoro.Data.Repositories
{
    public class GrpShiftRepository : GrpShiftBaseRepository, IGrpShiftRepository
    {
        public GrpShiftRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        { }

		/// <summary>
		/// The entity's properties bind the @ names in CommandInsert by name.
		/// </summary>
		public void Insert(NewGrpShift entity)
		{
			using (var conn = _connectionFactory.GetOpenConnection())
			{
				conn.Execute(
                    sql: CommandInsert, 
                    param: entity, 
                    commandType:  System.Data.CommandType.Text, 
                    commandTimeout: _connectionFactory.GetCommandTimeout());
			}
		}

		/// <summary>
		/// Updates the row that matches the entity's Grp_No, Year and Month, and changes nothing if
		/// there is no such row.
		/// </summary>
		public void Update(NewGrpShift entity)
		{
			using (var conn = _connectionFactory.GetOpenConnection())
			{
				conn.Execute(
                    sql: CommandUpdate, 
                    param: entity, 
                    commandType:  System.Data.CommandType.Text, 
                    commandTimeout: _connectionFactory.GetCommandTimeout());
			}
		}




        /// <summary>
        /// With paging data, the filter both shapes the WHERE text and supplies the GroupNumbers
        /// parameter; without it, every row comes back unsorted and no parameters are sent.
        /// </summary>
        public List<NewGrpShift> SearchGrpShift(PagingData<GrpShiftFilter, GrpShiftSortEnumeration> searchInfo)
        {
            string sqlQuery;
            if (searchInfo != null)
            {
                string condition = BuildSearchCondition(
                searchInfo.Filter, "gs");

                // The sort map is passed with an empty prefix, so the ORDER BY uses bare bracketed
                // column names instead of the gs alias.
                string order = searchInfo.GetSortStatement(SortColumnNames, string.Empty);

                sqlQuery = string.Format(
                    CommandSelect,
                    condition,
                    order);


                using (var conn = _connectionFactory.GetOpenConnection())
                {
                    return conn.Query<NewGrpShift>(
                        sql: sqlQuery,
                        param: searchInfo.Filter,
                        transaction: null,
                        buffered: true,
                        commandTimeout: _connectionFactory.GetCommandTimeout(),
                        commandType: System.Data.CommandType.Text).ToList();
                }
            }
            else
            {
                sqlQuery = string.Format(
                    CommandSelect,
                    string.Empty,
                    string.Empty);

                using (var conn = _connectionFactory.GetOpenConnection())
                {
                    return conn.Query<NewGrpShift>(
                        sql: sqlQuery,
                        transaction: null,
                        buffered: true,
                        commandTimeout: _connectionFactory.GetCommandTimeout(),
                        commandType: System.Data.CommandType.Text).ToList();
                }
            }

        }


        public int UpdateGrpShiftForSpecificDate(List<short> groupNumbers, PersianDateTime datePersian, DayStatusEmployeeWorkProgramEnumeration dayStatus)
        {
            var commandText = string.Format(CommandUpdateSpecificDate, datePersian.Day);
            using (var conn = _connectionFactory.GetOpenConnection())
            {
                return conn.QueryFirst<int>(
                    sql: commandText,
                    param: new
                    {
                        Grp_No = groupNumbers,
                        ColumnValue = (int)dayStatus,
                        Year = datePersian.Year,
                        Month = datePersian.Month
                    },
                    commandTimeout: _connectionFactory.GetCommandTimeout(),
                    commandType: System.Data.CommandType.Text);

            }
        }

	}
}
