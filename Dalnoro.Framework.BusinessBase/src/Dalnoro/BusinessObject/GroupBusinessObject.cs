/*
 * Manages Group records keyed by Grp_No through the shared base business object: added or updated
 * groups have their strings trimmed and then validated, and removing a null group raises
 * EntityNotFound. GetAllZaltaVelGroups reads the whole GROUPS table of the zaltavel database with
 * Dapper and maps each row onto a Group by column name.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// این کلاس کسب و کار مربوط به مدیریت گروه می باشد
    /// </summary>
    public class GroupBusinessObject : BaseBusinessObject<Group, int>
    {

        public GroupBusinessObject(DbContext context) : base(context)
        {
        }

        protected override string IdentifierColumnName => "Grp_No";

        protected override void BeforeAddOrInsert(Group entity)
        {
            // Trimming comes before validation, so the validation errors reflect the trimmed
            // strings.
            entity.TrimAllStringData();
            ValidateManually(GetValidationErrors(entity));
        }

        protected override void BeforeUpdateOrSaveChanges(Group entity)
        {
            entity.TrimAllStringData();
            ValidateManually(GetValidationErrors(entity));
        }

        protected override void BeforeRemoveOrDelete(Group entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound);
            }
        }
        /// <summary>
        /// Reads every group from the GROUPS table of the zaltavel database through a new connection
        /// built from the EF context's connection string, so the query runs outside the context and
        /// its transaction.
        /// </summary>
        public List<Group> GetAllZaltaVelGroups()
        {
            // Columns are selected by name so Dapper can map them onto Group properties. DATE_
            // passes through dbo.ZaltaVel2Miladi and then dbo.Miladi2Shamsi with a second argument
            // of 0, and the result is aliased P_SDate. BranchCode is not read from the table but
            // fixed at 1 on every row. SH1 to SH40 are listed one by one, so a column added to
            // GROUPS is not picked up unless it is also added to this list.
            string query = @"SELECT [GRP_NO]
                          	    ,[TITLE]
                                ,dbo.Miladi2Shamsi(dbo.ZaltaVel2Miladi([DATE_]),0) AS P_SDate
                                ,[P_DAYS]
                                ,[P_TAT]
                                ,[EZ_TYPE]
                                ,[MAZAD_TIME]
                                ,[H_S_TIME]
                                ,[H_E_TIME]
                                ,[Kasr_Esth]
                                ,[FARD_ABS_T]
                                ,[PELDAVIA_DIF]
                                ,[BAIN_ESTEH]
                                ,1 AS BranchCode
                                ,[SH1]
                                ,[SH2]
                                ,[SH3]
                                ,[SH4]
                                ,[SH5]
                                ,[SH6]
                                ,[SH7]
                                ,[SH8]
                                ,[SH9]
                                ,[SH10]
                                ,[SH11]
                                ,[SH12]
                                ,[SH13]
                                ,[SH14]
                                ,[SH15]
                                ,[SH16]
                                ,[SH17]
                                ,[SH18]
                                ,[SH19]
                                ,[SH20]
                                ,[SH21]
                                ,[SH22]
                                ,[SH23]
                                ,[SH24]
                                ,[SH25]
                                ,[SH26]
                                ,[SH27]
                                ,[SH28]
                                ,[SH29]
                                ,[SH30]
                                ,[SH31]
                                ,[SH32]
                                ,[SH33]
                                ,[SH34]
                                ,[SH35]
                                ,[SH36]
                                ,[SH37]
                                ,[SH38]
                                ,[SH39]
                                ,[SH40]
                            FROM [zaltavel].[dbo].[GROUPS]";

            // A new SqlConnection is made on each call and disposed by the using block once the
            // list has been returned.
            using (var conn = new SqlConnection(this.Context.Database.Connection.ConnectionString))
            {
                // Buffered is false, so Dapper streams rows as they are read; ToList must stay
                // inside the using block, because enumerating after the connection is disposed
                // would fail.
                return conn.Query<Group>(query, null, null, false, this.Context.Database.CommandTimeout, CommandType.Text).ToList();
            }
        }
    }
}
