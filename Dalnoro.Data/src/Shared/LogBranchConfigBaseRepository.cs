/*
 * Writes an audit snapshot of a branch's configuration. A single INSERT ... SELECT statement
 * copies the current BranchConfig row for a branch code into LogBranchConfig and adds who made the
 * change, from which application, when, and what kind of change. The abstract base holds the
 * statement text and the connection factory. The concrete repository supplies the parameters
 * through Dapper and runs the statement on a new connection for each call. The snapshot reflects
 * the row as it stands at that moment, so the caller's timing decides whether it records the state
 * before or after a change.
 */
using System;
using System.Data;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// Holds the statement that copies a BranchConfig row into LogBranchConfig.
    /// </summary>
    public abstract class LogBranchConfigBaseRepository
    {
        /// <summary>
        /// Shared with subclasses; it supplies both the connection and the command timeout for each
        /// statement.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        protected LogBranchConfigBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #region Shared Portion

        /// <summary>
        /// The INSERT column list and the SELECT list pair up by position, not by name. The first
        /// six values come from parameters and the rest copy BranchConfig columns one-to-one, so a
        /// new column must go at the same place in both lists. If no row has the given BranchCode,
        /// nothing is inserted and no error is raised; if several rows match, each one yields a log
        /// row.
        /// </summary>
        protected const string CommandInsertLogBranchConfig = @" INSERT INTO 		[dbo].[LogBranchConfig] 
   ( 
     UserId 
   , ApplicationId 
   , Username 
   , AdditionalInformation 
   , ChangeDate 
   , ChangeType 
   , BranchCode 
   , K_IMD 
   , K_CEP 
   , K_CC2P 
   , K_MMD 
   , K_MMDM 
   , K_N 
   , K_AD 
   , K_RC 
   , K_NoG 
   , K_INMFRK 
   , K_SV 
   , K_NCV 
   , K_SD 
   , M_Y 
   , P_W_Z 
   , P_F_D_T 
   , P_F_D 
   , P_T_D 
   , P_L_Z 
   , P_F 
   , E_D_T 
   , B1To30 
   , Z1To30 
   , K_SM_A 
   , K_SM_P 
   , K_K_E 
   , K_K_P 
   , K_SM_SSL 
   , K_SM_UDC 
   , K_E_S 
   , K_M_P_M_A 
   , K_CY 
   , K_FY 
   , K_EPMA 
   , K_PCN 
   , EzR 
   , K_PN 
   , K_PFP 
   , PVD 
   , WF_ND 
   , WF_TL 
   , WF_ISM 
   , WF_UR 
   , WF_CU 
   , WF_MCl 
   , WF_HA 
   , WF_DET 
   , WF_ELD 
   , WF_PA 
   , WF_RT 
   , WF_SRK 
   , WF_O_D_M 
   , WF_Du_Su 
   , WF_Du_To 
   , WF_Du_Ta 
   , WF_HTIMD 
   , WF_SMDN 
   , WF_EZMD 
   , WF_ECBM 
   , SBC 
   , WF_CTDL 
   , WF_MCT1 
   , WF_MCT2 
   , K_Logo 
   )  
SELECT						 
   @UserId					
 , @ApplicationId			
 , @Username				
 , @AdditionalInformation	
 , @ChangeDate				
 , @ChangeType				
 , BranchCode 
 , K_IMD 
 , K_CEP 
 , K_CC2P 
 , K_MMD 
 , K_MMDM 
 , K_N 
 , K_AD 
 , K_RC 
 , K_NoG 
 , K_INMFRK 
 , K_SV 
 , K_NCV 
 , K_SD 
 , M_Y 
 , P_W_Z 
 , P_F_D_T 
 , P_F_D 
 , P_T_D 
 , P_L_Z 
 , P_F 
 , E_D_T 
 , B1To30 
 , Z1To30 
 , K_SM_A 
 , K_SM_P 
 , K_K_E 
 , K_K_P 
 , K_SM_SSL 
 , K_SM_UDC 
 , K_E_S 
 , K_M_P_M_A 
 , K_CY 
 , K_FY 
 , K_EPMA 
 , K_PCN 
 , EzR 
 , K_PN 
 , K_PFP 
 , PVD 
 , WF_ND 
 , WF_TL 
 , WF_ISM 
 , WF_UR 
 , WF_CU 
 , WF_MCl 
 , WF_HA 
 , WF_DET 
 , WF_ELD 
 , WF_PA 
 , WF_RT 
 , WF_SRK 
 , WF_O_D_M 
 , WF_Du_Su 
 , WF_Du_To 
 , WF_Du_Ta 
 , WF_HTIMD 
 , WF_SMDN 
 , WF_EZMD 
 , WF_ECBM 
 , SBC 
 , WF_CTDL 
 , WF_MCT1 
 , WF_MCT2 
 , K_Logo 
   FROM		[dbo].[BranchConfig] 
   WHERE BranchCode= @BranchCode";
        #endregion
    }

    /// <summary>
    /// Concrete repository that only runs the shared insert and adds no state of its own.
    /// </summary>
    public class LogBranchConfigRepository : LogBranchConfigBaseRepository, ILogBranchConfigRepository
    {
        #region Ctor

        public LogBranchConfigRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        #endregion        

        #region InsertNewLogBranchConfig        

        /// <summary>
        /// A missing user id is logged as Guid.Empty and a missing application type as
        /// default(ApplicationEnum). ChangeDate is the server's local time. The anonymous object's
        /// property names must match the @ parameters in the command.
        /// </summary>
        public void InsertNewLogBranchConfig(int branchCode, SharedParameters sharedParameters, ChangeTypesForLog changeType)
        {
            // The connection is disposed when the using block ends, even if Execute throws.
            using (IDbConnection connection = _connectionFactory.GetConnection())
            {
                // Dapper returns the number of rows inserted, but it is not used here; zero would
                // mean the branch code had no config row. The enum values are sent as their
                // numeric values.
                connection.Execute(CommandInsertLogBranchConfig, new
                {
                    UserId = sharedParameters.UserSerial ?? Guid.Empty,
                    ApplicationId = (int)(sharedParameters.ApplicationType ?? default(ApplicationEnum)),
                    ChangeDate = DateTime.Now,
                    Username = sharedParameters.Username,
                    ChangeType = (short)changeType,
                    AdditionalInformation = string.Empty,
                    BranchCode = branchCode,
                }, commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
        #endregion

    }
}
