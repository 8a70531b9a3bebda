/*
 * Checks whether a device IP is recorded in the CHANNELS table, running raw SQL through Dapper on
 * a new connection built from the entity context's connection string.
 */
using Dapper;
using Dalnoro.Data;
using ServiceShared.EntityFrameworkBase;
using System.Data;
using System.Data.SqlClient;

namespace Dalnoro.Framework.BusinessBase.Self.PwBusinessObject
{
    public class ZaltaVelSelfDeviceBusinessObject : BaseBusinessObject<SelfShift, int>
    {
        #region Constructors and Destructors

        public ZaltaVelSelfDeviceBusinessObject(SelfEntities context)
            : base(context)
        {
            Context = context;
        }

        #endregion


        #region Dapper

        /// <summary>
        /// در دیتابیس آی پی دستگاه بررسی وجود
        /// </summary>
        public bool IsDeviceIpExist(string deviceIp)
        {
            // LIKE means any % or _ in deviceIp acts as a wildcard; without them it matches the
            // exact text.
            string q = @"SELECT 1
                          FROM   CHANNELS AS c
                          WHERE  c.IPEthernet LIKE @deviceIp";

            using (SqlConnection connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                var parameterCollection = new { deviceIp = deviceIp };
                var commandType = (CommandType?)CommandType.Text;
                // The first column of the first row converts to true; when no row matches, Dapper
                // returns default(bool), which is false.
                return connection.ExecuteScalar<bool>(q, parameterCollection, null, Context.Database.CommandTimeout, commandType);
            }
        }


        #endregion
    }
}
