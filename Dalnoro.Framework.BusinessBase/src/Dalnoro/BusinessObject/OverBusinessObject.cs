/*
 * Reads and writes Over records on top of the generic base business object. Base-class hooks stamp
 * derived fields on an entity before the base persists it. The other methods skip the EF context
 * and reach the same database through Dapper, each on a fresh SqlConnection built from the
 * context's connection string. The two sum queries and the key lookup call stored procedures,
 * while the daily search builds its SELECT text inline. The command builders only return T-SQL
 * text from format templates and leave execution to the caller; the delete builder can also append
 * a log insert from LogOverBusinessObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
using MD.PersianDateTime;
using ServiceShared.EntityFrameworkBase;
using System.Text;


namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class OverBusinessObject : BaseBusinessObject<Over, int>
    {
        /// <summary>
        /// These three are stored procedure names, run with CommandType.StoredProcedure; the
        /// constants that follow are string.Format templates instead.
        /// </summary>
        private const string dalnoroOver_SumOfOversWithFiledGrouping = "dalnoro_over_SumOfOversWithFiledGrouping";
        private const string dalnoroOver_SumOfOversWithDateGrouping = "dalnoro_over_SumOfOversWithDateGrouping";
        private const string dalnoroOver_SelectByKey = "dalnoro_over_SelectByKey";
        /// <summary>
        /// The insert template takes {0} to {11} in the order of its column list, and the update
        /// template takes {0} to {7} with Id last for the WHERE clause, so the argument order in
        /// the two builders must follow them.
        /// </summary>
        private const string dalnoroOver_DeleteById = "DELETE FROM dbo.Overs WHERE  Id = {0}; ";
        private const string dalnoroOver_Insert = "INSERT INTO dbo.Overs\t\t\t\t\t\n (\t\t\t\t\t\t\t\n\t Emp_No\t\t\t\t\t\t\n\t, OverDate\t\t\t\t\t\n\t, OverDateStandard\t\t\t\n\t, OverTime\t\t\t\t\t\n\t, PrevTime\t\t\t\t\t\n\t, BainTime\t\t\t\t\t\n\t, AfterTime\t\t\t\t\t\n\t, IssueDate\t\t\t\t\t\n\t, UserId\t\t\t\t\t\n\t, LastModifyDate\t\t\t\n\t, OutOfWork\t\t\t\t\t\n\t, BranchCode\t\t\t\t\n )\t\t\t\t\t\t\t\n VALUES\t\t\t\t\t\t\n (\t\t\t\t\t\t\t\n\t {0}\t-- Emp_No\t\t\t\n\t, {1}\t-- OverDate\t\t\t\n\t, {2}\t-- OverDateStandard\t\n\t, {3}\t-- OverTime\t\t\t\n\t, {4}\t-- PrevTime\t\t\t\n\t, {5}\t-- BainTime\t\t\t\n\t, {6}\t-- AfterTime\t\t\n\t, {7}\t-- IssueDate\t\t\n\t, {8}\t-- UserId\t\t\t\n\t, {9}\t-- LastModifyDate\t\n  , {10}\t-- OutOfWork\t\t\n  , {11}\t-- BranchCode\t\t\n);\t\t\t\t\t\t\t";
        private const string dalnoroOver_Update = "\n UPDATE dbo.Overs SET\t\t\t\n\t\tOverTime = {0},\t\t\t\n\t\tPrevTime = {1},\t\t\t\n\t\tBainTime = {2},\t\t\t\n\t\tAfterTime = {3},\t\t\n\t\tOutOfWork = {4},\t\t\n\t\tUserId = {5},\t\t\t\n\t\tLastModifyDate = {6}\t\n WHERE Id = {7};\t\t\t\t";

        #region Constructor

        /// <summary>
        /// Supplies UserSerial for the stamps in the hooks and is handed to the delete log builder.
        /// </summary>
        readonly SharedParameters _sharedParameters;

        public OverBusinessObject(DalnoroEntities context, SharedParameters sharedParameters)
            : base(context)
        {
            // The constructor rejects null with both Fail and InputParameterIsNull, so later code
            // can use the field without checks.
            if (sharedParameters == null)
            {
                throw new InputParameterValidationException(new[] { OperationResultStatus.Fail, OperationResultStatus.InputParameterIsNull });
            }
            _sharedParameters = sharedParameters;
        }

        #endregion

        /// <summary>
        /// Key column name given to the base class; it matches the Id column that the delete and
        /// update templates filter on.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        /// <summary>
        /// OverDateStandard is derived from the Persian OverDate, IssueDate becomes today's Persian
        /// date as an integer, and UserId comes from the shared parameters, so any values the
        /// caller set for these three are overwritten.
        /// </summary>
        protected override void BeforeAddOrInsert(Over entity)
        {
            entity.OverDateStandard = entity.OverDate.ToGregorianDateTime();
            entity.IssueDate = PersianDateTime.Now.ToInteger();
            entity.UserId = _sharedParameters.UserSerial.Value;
        }

        /// <summary>
        /// Applies the same three stamps as on insert, so each update also resets IssueDate to the
        /// current date.
        /// </summary>
        protected override void BeforeUpdateOrSaveChanges(Over entity)
        {
            entity.OverDateStandard = entity.OverDate.ToGregorianDateTime();
            entity.IssueDate = PersianDateTime.Now.ToInteger();
            entity.UserId = _sharedParameters.UserSerial.Value;
        }

        /// <summary>
        /// A null entity means the key matched no row; it is reported as IdentifierNotFound instead
        /// of failing further on.
        /// </summary>
        protected override void BeforeRemoveOrDelete(Over entity)
        {
            if (entity == null)
            {
                throw EntityNotFoundByKeyException(OperationResultStatus.IdentifierNotFound);
            }
        }

        public List<SumOfOversWithFiledGroupingResult> OverGetSumWithFiledGrouping(List<int> employeeNumbers, PersianDateTime startSatePersian, PersianDateTime endDatePersian, GeoupingFieldForOverSumEnumeration groupingField)
        {
            // Null or empty input returns an empty list without opening a connection.
            if (employeeNumbers.IsCollectionNullOrEmpty()) return new List<SumOfOversWithFiledGroupingResult>();

            // Maps the enum to the column name the procedure groups by; Emp_No, and any value not
            // listed here, keep the default "Emp_No".
            string groupingRow = "Emp_No";
            switch (groupingField)
            {
                case GeoupingFieldForOverSumEnumeration.Emp_No:
                    break;
                case GeoupingFieldForOverSumEnumeration.UnitEmp_No:
                    groupingRow = "Sec_No";
                    break;
                case GeoupingFieldForOverSumEnumeration.ExpMDef_No:
                    groupingRow = "Grp_No";
                    break;
            }
            // Dapper opens this closed connection for the query, and the using block disposes it.
            using (var connection = new System.Data.SqlClient.SqlConnection(Context.Database.Connection.ConnectionString))
            {

                const string DapperQuery = dalnoroOver_SumOfOversWithFiledGrouping;
                // Employee numbers travel as one comma-separated string, so [12, 45] becomes
                // "12,45"; the Persian bounds are converted to DateTime.
                var dapperParameters = new
                {
                    employeeNumbers = String.Join(",", employeeNumbers),
                    startSate = startSatePersian.ToDateTime(),
                    endDate = endDatePersian.ToDateTime(),
                    groupingField = groupingRow
                };
                // ToList materializes the rows before the connection is disposed, and the query
                // reuses the EF context's command timeout.
                return connection.Query<SumOfOversWithFiledGroupingResult>(DapperQuery, dapperParameters,
                    commandType: System.Data.CommandType.StoredProcedure,
                    commandTimeout: Context.Database.CommandTimeout).ToList();

            }
        }
        public List<SumOfOversWithDateGroupingResult> OverGetSumWithDateGrouping(List<int> employeeNumbers, PersianDateTime startSatePersian, PersianDateTime endDatePersian)
        {
            // As in the field-grouped sum, empty input returns early; this procedure takes no
            // grouping column.
            if (employeeNumbers.IsCollectionNullOrEmpty()) return new List<SumOfOversWithDateGroupingResult>();
            using (var connection = new System.Data.SqlClient.SqlConnection(Context.Database.Connection.ConnectionString))
            {
                const string DapperQuery = dalnoroOver_SumOfOversWithDateGrouping;
                var dapperParameters = new
                {
                    employeeNumbers = String.Join(",", employeeNumbers),
                    startSate = startSatePersian.ToDateTime(),
                    endDate = endDatePersian.ToDateTime()
                };
                return connection.Query<SumOfOversWithDateGroupingResult>(DapperQuery, dapperParameters,
                    commandType: System.Data.CommandType.StoredProcedure,
                    commandTimeout: Context.Database.CommandTimeout).ToList();
            }
        }

        /// <summary>
        /// Unlike the sum methods, the bounds become short-date integers compared against OverDate,
        /// and BETWEEN includes both end days.
        /// </summary>
        public List<Over> SearchInDailyOversWithDapper(List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            var startDate = startDatePersian.ToShortDateInt();
            var endDate = endDatePersian.ToShortDateInt();
            using (var connection = new System.Data.SqlClient.SqlConnection(Context.Database.Connection.ConnectionString))
            {
                var employeeNumbers_str = String.Join(",", employeeNumbers);
                // The IN list and date bounds are written straight into the statement text;
                // numbers [12, 45] give "[Emp_No] IN (12,45)".
                return connection.Query<Over>(string.Format("SELECT * FROM [Overs] WHERE [Emp_No] IN ({0}) AND OverDate BETWEEN {1} AND {2}", employeeNumbers_str, startDate, endDate),commandTimeout: this.Context.Database.CommandTimeout).ToList();
            }
        }

        /// <summary>
        /// Passes the key string unchanged as the procedure's single Parameters argument.
        /// </summary>
        public List<Over> GetByKeyWithDapper(string overKeys)
        {
            using (var connection = new System.Data.SqlClient.SqlConnection(Context.Database.Connection.ConnectionString))
            {
                return connection.Query<Over>(dalnoroOver_SelectByKey,new {Parameters= overKeys}, 
                    commandType: System.Data.CommandType.StoredProcedure,
                    commandTimeout: Context.Database.CommandTimeout).ToList();
            }
        }

        /// <summary>
        /// Returns SQL text only and executes nothing. The delete statement comes first; when
        /// getLogCommand is true, the log insert built from overInfo and the current shared
        /// parameters follows it in the same batch.
        /// </summary>
        public string GetDeleteByIdCommand(Over overInfo, bool getLogCommand)
        {
            var builder = new System.Text.StringBuilder();
            builder.Append(
                string.Format(
                    dalnoroOver_DeleteById, overInfo.Id)
                );

            if (getLogCommand)
            {
                builder.Append(LogOverBusinessObject.GetLogOversInsertCommandWithCurrentSharedParametersForDelete(overInfo, this._sharedParameters));
            }

            return builder.ToString();
        }

        /// <summary>
        /// Being static, it reads only overInfo; each value goes through ToSqlValue in template
        /// order, with Id last for the WHERE clause.
        /// </summary>
        public static string GetOverUpdateCommand(Over overInfo)
        {
            return string.Format(
                dalnoroOver_Update,
                overInfo.OverTime.ToSqlValue(),
                overInfo.PrevTime.ToSqlValue(),
                overInfo.BainTime.ToSqlValue(), 
                overInfo.AfterTime.ToSqlValue(),
                overInfo.OutOfWork.ToSqlValue() ,
                overInfo.UserId.ToSqlValue(),
                overInfo.LastModifyDate.ToSqlValue(),
                overInfo.Id.ToSqlValue()
               );
        }

        /// <summary>
        /// OverDateStandard is computed here from OverDate, with .Date dropping any time part. The
        /// other values are copied from overInfo as they stand, so IssueDate and UserId are not
        /// stamped the way the insert hook stamps them.
        /// </summary>
        public static string GetOverInsertCommand(Over overInfo)
        {
            return string.Format(dalnoroOver_Insert,
                                 overInfo.Emp_No.ToSqlValue(),
                                 overInfo.OverDate.ToSqlValue(),
                                 overInfo.OverDate.ToGregorianDateTime().Date.ToSqlValue(),
                                 overInfo.OverTime.ToSqlValue(),
                                 overInfo.PrevTime.ToSqlValue(),
                                 overInfo.BainTime.ToSqlValue(),
                                 overInfo.AfterTime.ToSqlValue(),
                                 overInfo.IssueDate.ToSqlValue(),
                                 overInfo.UserId.ToSqlValue(),
                                 overInfo.LastModifyDate.ToSqlValue(),
                                 overInfo.OutOfWork.ToSqlValue(),
                                 overInfo.BranchCode.ToSqlValue());
        }
    }
}
