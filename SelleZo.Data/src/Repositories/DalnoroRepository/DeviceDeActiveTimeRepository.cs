/*
 * Reads DeviceDeactiveTime rows through Dapper into NewDeviceDeActiveTime objects, which receive
 * their values through the column aliases Id, StartTime and EndTime. Search opens a connection
 * from the factory, fills the base template and disposes the connection when the query ends.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public class DeviceDeActiveTimeRepository : DeviceDeActiveTimeBaseRepository, IDeviceDeActiveTimeRepository
    {
        public DeviceDeActiveTimeRepository(IConnectionFactory connectionFactory) : base(connectionFactory)
        {
        }    

        public List<NewDeviceDeActiveTime> Search(NewDeviceDeActiveTimeFilter deviceDeActiveTimeFilter)
        {
            using (IDbConnection connection = ConnectionFactory.Connection())
            {
                string sqlStatement;
                if (deviceDeActiveTimeFilter != null)
                {
                    var searchClause = GetSearchClause(deviceDeActiveTimeFilter, "ddt");

                    sqlStatement = string.Format(
                        SelectCommand,
                        searchClause,
                        string.Empty);

                    return connection.Query<NewDeviceDeActiveTime>(sqlStatement, deviceDeActiveTimeFilter, commandTimeout: ConnectionFactory.TimeoutCommand(), commandType: CommandType.Text).ToList();
                }

                // With no filter both slots are empty, and no parameter object is needed because
                // the SQL text contains no parameters.
                sqlStatement = string.Format(
                       SelectCommand,
                       string.Empty,
                       string.Empty);

                return connection.Query<NewDeviceDeActiveTime>(sqlStatement, commandTimeout: ConnectionFactory.TimeoutCommand(), commandType: CommandType.Text).ToList();
            }
        }
    }
}
