/*
 * Audits yearly parameter settings the same way. Insert copies each ParamFileYearly row for a
 * branch and year into LogParamFileYearly, together with user, application, time and change-type
 * audit values. The base class holds the connection factory and the SQL, and the concrete class
 * binds the parameters and runs the statement on a per-call connection.
 */
using System;
using System.Data;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using System.Transactions;
using MD.PersianDateTime;
using Dalnoro.Common;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data.Assets;
using System.Collections.Generic;
using Dapper;
using ServiceShared;

namespace Dalnoro.Data.Repositories
{
    public abstract class LogParamFileYearlyBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;
        
        /// <summary>
        /// The INSERT and SELECT lists pair up by position, so [Id] fills [ParamFileYearlyId]. A
        /// branch and year pair with no row produces no log entry and no error.
        /// </summary>
        protected const string CommandInsert = @" INSERT INTO 		[dbo].[LogParamFileYearly] 
 ( 
   [UserId] 
 , [ApplicationId] 
 , [Username] 
 , [AdditionalInformation] 
 , [ChangeDate] 
 , [ChangeType] 
 , [ParamFileYearlyId] 
 , [Year] 
 , [MaxMonthlyEste] 
 , [MaxYearlyEste] 
 , [RamezanSDate] 
 , [RamezanEDate] 
 , [BranchCode] 
 )  
 SELECT						 
   @UserId					 
 , @ApplicationId			 
 , @Username				 
 , @AdditionalInformation	 
 , @ChangeDate				 
 , @ChangeType				 
 , [Id] 
 , [Year] 
 , [MaxMonthlyEste] 
 , [MaxYearlyEste] 
 , [RamezanSDate] 
 , [RamezanEDate] 
 , [BranchCode] 
    FROM		[dbo].[ParamFileYearly] 
    WHERE [BranchCode] = @BranchCode 
   	AND [Year] = @Year";

        protected LogParamFileYearlyBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        internal static void ValidateNewParamFileYearly(Dalnoro.ServiceShared.Dto.Dalnoro.NewParamFileYearly entity)
        {
        }
    }

    public class LogParamFileYearlyRepository
        : LogParamFileYearlyBaseRepository
        , ILogParamFileYearlyRepository
    {
        public LogParamFileYearlyRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        { }

        public void Insert(int branchCode,int year,SharedParameters sharedParameters, ChangeTypesForLog changeType)
        {
            using (var con = _connectionFactory.GetConnection())
            {
                // A null user serial becomes Guid.Empty, a null application type becomes 0, and
                // ChangeDate uses local time. @BranchCode and @Year only filter the source rows;
                // they are not written from these values.
                con.Execute(
                           sql: CommandInsert,
                           param: new
                           {
                               UserId = sharedParameters.UserSerial ?? Guid.Empty,
                               ApplicationId = (int)sharedParameters.ApplicationType.GetValueOrDefault(),
                               ChangeDate = System.DateTime.Now,
                               Username = sharedParameters.Username,
                               ChangeType = (short)changeType,
                               AdditionalInformation = string.Empty, 
BranchCode=branchCode, 
Year=year
                }, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
 
            }
        }
    }
}
