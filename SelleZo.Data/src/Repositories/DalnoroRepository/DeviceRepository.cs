/*
 * Runs device queries and updates through Dapper, opening a new connection from the factory for
 * each call and disposing it when the call ends. Search fills the base SELECT with conditions
 * built from the filter and binds the filter as the parameters. The two update methods each change
 * one column of the device rows matching a device number and return how many rows changed.
 */
using Dapper;
using SelleZo.Data.Classes;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public class DeviceRepository : DeviceBaseRepository, IDeviceRepository
    {
        #region Constructors

        public DeviceRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        { }
        #endregion

        #region Selects

        /// <summary>
        /// A null filter returns every joined device row; otherwise the filter both builds the
        /// WHERE conditions and supplies their values. No ORDER BY is ever passed, so row order is
        /// left to the database. Results are buffered into a list before the connection is
        /// disposed.
        /// </summary>
        public List<NewDevice> Search(NewDeviceFilter deviceFilter)
        {
            using (var connection = ConnectionFactory.Connection())
            {
                if (deviceFilter != null)
                {
                    // These must stay equal to the d, g and p aliases written into SelectCommand.
                    const string deviceAccName = "d";
                    const string gateAccName = "g";
                    const string productsAccName = "p";
                    var clause = GetSearchClause(deviceFilter, deviceAccName, gateAccName, productsAccName);

                    var command = string.Format(SelectCommand, clause, string.Empty);
                    return connection.Query<NewDevice>(command, deviceFilter, null, true, ConnectionFactory.TimeoutCommand(), System.Data.CommandType.Text).ToList();

                }

                // Both placeholders are empty and no parameters are sent, since the text
                // references none.
                var unfilteredCommand = string.Format(SelectCommand, string.Empty, string.Empty);
                return connection.Query<NewDevice>(unfilteredCommand, null, null, true, ConnectionFactory.TimeoutCommand(), System.Data.CommandType.Text).ToList();
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Returns the affected row count from Execute, which is 0 when no Devices row has that
        /// number.
        /// </summary>
        public int UpdateLastReadTime(int deviceNumber, DateTime lastReadTimeDateTime)
        {
            using (var connection = ConnectionFactory.Connection())
            {
                return connection.Execute(
                    sql: CommandUpdateLastReadTime,
                    param: new
                    {
                        DeviceNumber = deviceNumber,
                        LastReadTime = lastReadTimeDateTime
                    },
                    transaction: null,
                    commandTimeout: ConnectionFactory.TimeoutCommand(),
                    commandType: System.Data.CommandType.Text);
            }
        }

        /// <summary>
        /// The short is written unchanged into IsAutoCollectActive; the return value counts changed
        /// rows, as in UpdateLastReadTime.
        /// </summary>
        public int UpdateDeviceIsAutoCollectActiveStatus(int deviceNumber, short isAutoCollectActiveStatus)
        {
            using (var connection = ConnectionFactory.Connection())
            {
                return connection.Execute(
                    sql: CommandUpdateIsAutoCollectActiveStatus,
                    param: new
                    {
                        DeviceNumber = deviceNumber,
                        IsAutoCollectActive = isAutoCollectActiveStatus
                    },
                    transaction: null,
                    commandTimeout: ConnectionFactory.TimeoutCommand(),
                    commandType: System.Data.CommandType.Text);
            }
        }
        #endregion
    }

}
