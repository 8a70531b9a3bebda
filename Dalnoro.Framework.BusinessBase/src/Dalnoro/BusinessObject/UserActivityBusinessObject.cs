using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Model;
using ServiceShared.EntityFrameworkBase;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// Manages user activity log rows, sealing each row with a checksum and offering retention
    /// cleanup and usage statistics.
    /// </summary>
    public class UserActivityBusinessObject : BaseBusinessObject<UserActivity, int>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="UserActivityBusinessObject" /> class. Automatically will create an instance of
        ///     <see cref="DalnoroEntities" /> if is <see langword="null" />(or empty).
        /// </summary>
        /// <param name="context">(Optional) An Instance of <see cref="DalnoroEntities" />.</param>
        public UserActivityBusinessObject(DalnoroEntities context) : base(context)
        {
        }

        /// <summary>
        ///     Gets the name of the identifier column.
        /// </summary>
        protected override string IdentifierColumnName => "Id";

        /// <summary>
        ///     Called before adding or inserting a new <see cref="UserActivity" />.
        /// </summary>
        /// <param name="activity">The user activity entity being added.</param>
        protected override void BeforeAddOrInsert(UserActivity activity)
        {
            // The checksum is computed before the shared update hook runs, so it covers the field
            // values as they stand at insert time.
            activity.Checksum = GenerateChecksum(activity);
            BeforeUpdateOrSaveChanges(activity);
        }

        /// <summary>
        ///     Called before updating or saving changes to a <see cref="UserActivity" />.
        /// </summary>
        /// <param name="activity">The user activity entity being updated or saved.</param>
        protected override void BeforeUpdateOrSaveChanges(UserActivity activity)
        {
            // Any later edit recomputes the seal, so the stored checksum always matches the last
            // saved values.
            activity.Checksum = GenerateChecksum(activity);
            base.BeforeUpdateOrSaveChanges(activity);
        }

        /// <summary>
        /// Called before deleting an instance of entity of type <typeparamref name="TEntity" /> (or <see cref="UserActivity" />).
        /// </summary>
        /// <param name="entity">The entity to remove.</param>
        /// <exception cref="global::Dalnoro.Common.OperationException">entity is null.</exception>
        protected override void BeforeRemoveOrDelete(UserActivity entity)
        {
            // A null entity is reported as ObjectNotFound rather than as an argument error.
            if (entity == null)
                throw UserExceptions.NullOrEmptyInput(OperationResultStatus.ObjectNotFound);
        }

        /// <summary>
        ///     Gets the user activity counts grouped by entity type and by action type.
        /// </summary>
        /// <returns><see cref="List{DtoLoggingStatistics}" />.</returns>
        public List<DtoLoggingStatistics> GetLoggingStatistics()
        {
            using (var connection = Context.GetSqlConnection())
            {
                // Both groupings share one result shape, and PropertyName tells the caller which
                // grouping each row belongs to.
                var statisticsSql = @"SELECT 'EntityType' AS PropertyName, F4 AS KeyColumn, COUNT(*) AS TotalCount
                                                   FROM UserActivity AS ua
                                                   GROUP BY F4
                                                   UNION ALL
                                                   SELECT 'ActionType' AS PropertyName, F5 AS KeyColumn, COUNT(*) AS TotalCount
                                                   FROM UserActivity AS ua
                                                   GROUP BY F5";

                return connection.Query<DtoLoggingStatistics>
                    (sql: statisticsSql, transaction: Context.Transaction, commandType: CommandType.Text).ToList();
            }
        }


        /// <summary>
        /// Maintain user activity records on table 'UserActivity'.
        /// </summary>
        /// <param name="type"><see cref="LogRemovalType" /> value</param>
        /// <param name="max">Max days or maximum records the table can have.</param>
        /// <param name="percentage">Percentage of deleting records when <paramref name="max" /> exceeds.</param>
        /// <exception cref="ArgumentOutOfRangeException">type is invalid</exception>
        public long MaintainUserActivities(byte type, short max, short percentage)
        {
            using (var connection = Context.GetSqlConnection())
            {
                var sql = string.Empty;
                // The type byte picks one of three retention strategies, and any other value
                // throws before anything is deleted.
                switch (type)
                {
                    case (byte) LogRemovalType.Day:
                        // Deletes rows older than max days from the database server's current
                        // time, not the application's clock.
                        sql = @"DELETE FROM UserActivity
                                    WHERE ActivityDate < DATEADD(DAY, -@MaxDays, GETDATE())";
                        break;
                    case (byte) LogRemovalType.Rows:
                        // Keeps the newest rows by Id and deletes the rest, so insertion order
                        // rather than ActivityDate decides what survives.
                        sql = @"WITH Ranked AS (
                                             SELECT Id,
                                                    ROW_NUMBER() OVER(ORDER BY Id DESC) AS rn
                                             FROM   UserActivity
                                         )
                                    DELETE 
                                    FROM   UserActivity
                                    WHERE  Id IN (SELECT Id
                                                  FROM   Ranked
                                                  WHERE  rn > @MaxCount)";
                        break;

                    case (byte) LogRemovalType.Percentage:
                        // Deletes the oldest percentage of rows by ActivityDate, but only while
                        // the total exceeds MaxCount. For example, with 120,000 rows and
                        // percentage 10, the 12,000 oldest are removed; the fraction is truncated
                        // by the cast.
                        sql = @"WITH ToDelete AS (
                                             SELECT TOP(
                                                        CAST(
                                                            (
                                                                SELECT COUNT(*) * @Percent / 100.0
                                                                FROM   UserActivity
                                                            ) AS INT
                                                        )
                                                    )                Id
                                             FROM   UserActivity
                                             ORDER BY
                                                    ActivityDate  ASC
                                         )
                                    
                                    DELETE 
                                    FROM   UserActivity
                                    WHERE  Id IN (SELECT Id
                                                  FROM   ToDelete)
                                           AND (
                                                   SELECT COUNT(*)
                                                   FROM   UserActivity
                                               ) > @MaxCount";
                        break;

                    default:
                        // Reached for any byte that is not a known LogRemovalType value.
                        throw new ArgumentOutOfRangeException("Invalid type value");
                }
                // In Rows and Percentage modes max counts thousands of rows, so max 50 means
                // 50,000, while in Day mode it is a number of days. The result is the number of
                // rows deleted.
                return connection.Execute(sql, new { MaxCount = max * 1000, Percent = percentage, MaxDays = max },
                    transaction: Context.Transaction, commandType: CommandType.Text);
            }
        }


        /// <summary>
        ///     Provides an extended checksum for <see cref="UserActivity" /> entity.
        ///     <para>
        ///         This calculation is highly sensible. Adding or removing a property to <see cref="UserActivity" /> can break
        ///         seal verification.
        ///     </para>
        /// </summary>
        /// <param name="activity">The user log to calculate checksum for it.</param>
        /// <returns>Long checksum.</returns>
        public static long GenerateChecksum(UserActivity activity)
        {
            // The order and format of these fields define the seal. Changing either one makes
            // every stored checksum fail verification. Dates are compared only to the second.
            const string structure = "{0}|{1}|{2}|{3}|{4}|{5:yyyyMMddHHmmss}|{6}|{7}|{8}|{9}";

            // The array positions must match the placeholders in the structure string, from 0 to
            // 9.
            var params2Str = new object[10];
            params2Str[0] = activity.PropertyName;
            params2Str[1] = activity.PrimaryKeyValue;
            params2Str[2] = activity.TextValue;
            params2Str[3] = activity.Action;
            params2Str[4] = activity.Type;
            params2Str[5] = activity.ActivityDate;
            params2Str[6] = activity.Emp_No;
            params2Str[7] = activity.Username;
            params2Str[8] = activity.Url;
            params2Str[9] = activity.IpAddress;
            return structure.GenerateChecksum(params2Str);
        }

        /// <summary>
        ///     Saves the session time usage time.
        /// </summary>
        /// <param name="sessionTime">The <see cref="DtoSessionTime"/>.</param>
        public void SaveSessionTimeUsageTime(DtoSessionTime sessionTime)
        {
            using (var connection = Context.GetSqlConnection())
            {
                var sqlCommand =
                    @"INSERT INTO [SessionTime] (Emp_No, UserName, Ip, StartTime, Duration) VALUES (@Emp_No, @UserName, @Ip, @StartTime, @Duration)";

                // The DTO's property names are bound to the @-parameters, so they must match
                // Emp_No, UserName, Ip, StartTime and Duration.
                connection.Execute(sqlCommand, sessionTime, transaction: Context.Transaction,
                    commandType: CommandType.Text);
            }
        }
    }
}
