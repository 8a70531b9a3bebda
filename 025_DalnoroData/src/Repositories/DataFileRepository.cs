using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;

namespace Dalnoro.Data.Repositories
{
    public class DataFileRepository : DataFileBaseRepository, IDataFileRepository
    {
        public DataFileRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }
        public List<NewDataFile> Search(PagingData<DataFileFilter, DataFileSortEnumeration> searchInfo)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string command;
                if (searchInfo != null)
                {
                    string whereClause = BuildFilterClause(searchInfo.Filter, "df");

                    string sortClause = GetOrderBy(searchInfo.SortEnum.ToString(), searchInfo.SortInformation.Descending, "");
                    string sortClause2 = GetOrderBy(searchInfo.SortEnum.ToString(), searchInfo.SortInformation.Descending, "tmp", " RowNumber  ");
                    if (searchInfo.SortEnum != Dalnoro.SharedConcepts.FilterDefinition.DataFileSortEnumeration.RowNumber)
                        command = string.Format(CommandSelectWithPaging, whereClause, sortClause, sortClause2);
                    else
                        command = string.Format(CommandSelect, whereClause, sortClause);

                    return connection.Query<NewDataFile>(command, searchInfo.Filter, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
                }
                //Use for getting all items 
                    command = string.Format(CommandSelect, string.Empty, string.Empty);

                return connection.Query<NewDataFile>(command, null, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }
        }
        public List<NewDataFile> SearchWithKey(List<NewDataFile> entities)
        {
            var param = string.Join(",", entities.Select(c => $"{c.EmployeeNumber}%{c.Date}%{c.Time}"));
            using (var connection = _connectionFactory.GetConnection())
            {
                return connection.Query<NewDataFile>(CommandProcedureSelectByKey, new { items = param }, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }
        }
        public List<NewDataFile> SearchWithEmployeeNumberAndDate(List<NewDataFileSelectionDataForEmployeeAndDate> entities)
        {
            var param = string.Join(",", entities.Distinct().Select(c => $"{c.EmployeeNumber}%{c.Date}"));
            using (var connection = _connectionFactory.GetConnection())
            {
                return connection.Query<NewDataFile>(CommandProcedureSelectByEmployeeNumberAndDate, new { items = param }, null, true, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }
        }
        public List<NewDataFileExtendedInfo> SearchDataFileExtendedWithKey(List<long> ids)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string param = " AND df.[Id] AS Id IN (" + string.Join(",", ids) + ")";
                string statement = string.Empty;

                string command = string.Format(CommandSelectExtendedInfo, param, statement);

                return connection.Query<NewDataFileExtendedInfo>(command, null, null, true, _connectionFactory.GetCommandTimeout()).ToList();
            }
        }
        public int GetCount(PagingData<DataFileFilter, DataFileSortEnumeration> searchInfo)
        {
            string whereClause;
            if (searchInfo != null)
            {
                whereClause = BuildFilterClause(searchInfo.Filter, "df");

                using (var connection = _connectionFactory.GetConnection())
                {
                    string command = string.Format(CommandCount, whereClause);

                    return connection.ExecuteScalar<int>(command, searchInfo.Filter, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }

            using (var connection = _connectionFactory.GetConnection())
            {
                string command = string.Format(CommandCount, string.Empty);

                return connection.ExecuteScalar<int>(command, null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void Insert(List<NewDataFile> entities)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(GetInsertCommand(entities), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void InsertAndSetId(List<NewDataFile> entities)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                foreach (var entity in entities)
                {
                    connection.Execute(BuildInsertCommand(entity), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                    entity.Id = connection.ExecuteScalar<long>("SELECT TOP(1)  IDENT_CURRENT('[dbo].[DataFile]')", null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
        }
        public void InsertDataFileU(List<NewDataFile> entities, bool isInvalid)
        {
            StringBuilder commandBuiler = new StringBuilder();
            foreach (var dataFileInfo in entities)
            {
                commandBuiler.Append(string.Format(CommandInsert,
                   SharedFunctions.GetDataBaseValue(dataFileInfo.EmployeeNumber),//0 EmployeeNumber
                   SharedFunctions.GetDataBaseValue(dataFileInfo.Date),//1 Date
                   SharedFunctions.GetDataBaseValue(dataFileInfo.Time),//2 Time
                   SharedFunctions.GetDataBaseValue(dataFileInfo.FingerId1),//3 FingerId1
                   SharedFunctions.GetDataBaseValue(dataFileInfo.FingerId2),//4 FingerId2
                   SharedFunctions.GetDataBaseValue(dataFileInfo.ECode),//5 ECode
                   SharedFunctions.GetDataBaseValue(dataFileInfo.EventCode),//6 EventCode
                   SharedFunctions.GetDataBaseValue(dataFileInfo.Gate),//7 Gate
                   SharedFunctions.GetDataBaseValue(dataFileInfo.Authentication),//8 Authentication
                   SharedFunctions.GetDataBaseValue(dataFileInfo.Card),//9 Card
                   SharedFunctions.GetDataBaseValue(isInvalid)//10 IsInvalid
                ));
            }
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(commandBuiler.ToString(), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void UpdateWithId(List<NewDataFile> entities)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(GetUpdateCommandWithId(entities), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void UpdateWithKey(List<NewDataFile> entities)
        {
            StringBuilder commandBuiler = new StringBuilder();
            foreach (var dataFileInfo in entities)
            {
                commandBuiler.Append(string.Format(CommandUpdateWithKey,
                SharedFunctions.GetDataBaseValue(dataFileInfo.Time),
                SharedFunctions.GetDataBaseValue(dataFileInfo.FingerId1),
                SharedFunctions.GetDataBaseValue(dataFileInfo.FingerId2),
                SharedFunctions.GetDataBaseValue(dataFileInfo.ECode),
                SharedFunctions.GetDataBaseValue(dataFileInfo.EventCode),
                SharedFunctions.GetDataBaseValue(dataFileInfo.Gate),
                SharedFunctions.GetDataBaseValue(dataFileInfo.Authentication),
                SharedFunctions.GetDataBaseValue(dataFileInfo.Card),
                SharedFunctions.GetDataBaseValue(dataFileInfo.EmployeeNumber),
                SharedFunctions.GetDataBaseValue(dataFileInfo.Date),
                SharedFunctions.GetDataBaseValue(dataFileInfo.Time)
                ));
            }
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(commandBuiler.ToString(), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void DeleteWithId(List<long> ids)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(GetDeleteCommandWithId(ids), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public void DeleteWithKey(List<NewDataFile> entities)
        {
            StringBuilder commandBuiler = new StringBuilder();
            foreach (var dataFileInfo in entities)
            {
                commandBuiler.Append(string.Format(CommandDeleteWithKey,
                SharedFunctions.GetDataBaseValue(dataFileInfo.EmployeeNumber),
                SharedFunctions.GetDataBaseValue(dataFileInfo.Date),
                SharedFunctions.GetDataBaseValue(dataFileInfo.Time)
                ));
            }
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(commandBuiler.ToString(), null, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        public string GetUpdateCommandForPrevDay(bool? prevDay, long employeeNumber, int datePersianInt, int time)
        {
            return string.Format(CommandUpdatePrevDayWithKey, SharedFunctions.GetDataBaseValue(prevDay), SharedFunctions.GetDataBaseValue(employeeNumber), SharedFunctions.GetDataBaseValue(datePersianInt), SharedFunctions.GetDataBaseValue(time));
        }
        public string GetInsertCommand(List<NewDataFile> entities)
        {
            StringBuilder commandBuiler = new StringBuilder();
            foreach (var dataFileInfo in entities)
            {
                commandBuiler.Append(BuildInsertCommand(dataFileInfo));
            }

            return commandBuiler.ToString();
        }
        static string BuildInsertCommand(Dalnoro.ServiceShared.Dto.Dalnoro.NewDataFile dataFileInfo)
        {
            return string.Format(CommandInsert,
                                   SharedFunctions.GetDataBaseValue(dataFileInfo.EmployeeNumber),//0 EmployeeNumber
                                   SharedFunctions.GetDataBaseValue(dataFileInfo.Date),//1 Date
                                   SharedFunctions.GetDataBaseValue(dataFileInfo.Time),//2 Time
                                   SharedFunctions.GetDataBaseValue(dataFileInfo.FingerId1),//3 FingerId1
                                   SharedFunctions.GetDataBaseValue(dataFileInfo.FingerId2),//4 FingerId2
                                   SharedFunctions.GetDataBaseValue(dataFileInfo.ECode),//5 ECode
                                   SharedFunctions.GetDataBaseValue(dataFileInfo.EventCode),//6 EventCode
                                   SharedFunctions.GetDataBaseValue(dataFileInfo.Gate),//7 Gate
                                   SharedFunctions.GetDataBaseValue(dataFileInfo.Authentication),//8 Authentication
                                   SharedFunctions.GetDataBaseValue(dataFileInfo.Card)//9 Card
                               );
        }
        public string GetUpdateCommandWithId(List<NewDataFile> entities)
        {
            StringBuilder commandBuiler = new StringBuilder();
            foreach (var dataFileInfo in entities)
            {
                commandBuiler.Append(string.Format(CommandUpdateWithId,
                SharedFunctions.GetDataBaseValue(dataFileInfo.Time),
                SharedFunctions.GetDataBaseValue(dataFileInfo.FingerId1),
                SharedFunctions.GetDataBaseValue(dataFileInfo.FingerId2),
                SharedFunctions.GetDataBaseValue(dataFileInfo.ECode),
                SharedFunctions.GetDataBaseValue(dataFileInfo.EventCode),
                SharedFunctions.GetDataBaseValue(dataFileInfo.Gate),
                SharedFunctions.GetDataBaseValue(dataFileInfo.Authentication),
                SharedFunctions.GetDataBaseValue(dataFileInfo.Card),
                SharedFunctions.GetDataBaseValue(dataFileInfo.Id)
                ));
            }

            return commandBuiler.ToString();
        }
        public string GetDeleteCommandWithId(List<long> ids)
        {
            return string.Format(CommandDeleteWithId, string.Join(",", ids));
        }

        public NewDataFileInsertFromUnknownResult DataFileInsertFromUnknown(List<long> employeeNumbers)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                return connection.QueryFirstOrDefault<NewDataFileInsertFromUnknownResult>(CommandProcedureInsertForUnknown, new { items = string.Join(",", employeeNumbers) }, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
    }
}
