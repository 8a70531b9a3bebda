/*
 * Holds the shared SQL and the connection source for writing audit copies of group rows. Its one
 * command copies a row of [dbo].[Groups], chosen by @Grp_No, into [dbo].[LogGroups]. Six extra
 * values go in front of the copied columns: user id, application id, username, additional
 * information, change date and change type. The caller passes these six as parameters. Derived
 * repositories supply them and run the command through the connection factory stored here.
 */
using Dalnoro.Data.Assets;

namespace Dalnoro.Data.Repositories
{
    public abstract class LogGroupBaseRepository
    {
        #region Commands

        protected const string CommandInsertGroup = @" 
        INSERT INTO 		[dbo].[LogGroups] 
            ( 
              [UserId] 
            , [ApplicationId] 
            , [Username] 
            , [AdditionalInformation] 
            , [ChangeDate] 
            , [ChangeType] 
            , [Grp_No] 
            , [Title] 
            , [Ez_Type] 
            , [Mazad_Time] 
            , [Mazad_TimeR] 
            , [Mazad_TimeRz] 
            , [MaxHolidayW] 
            , [MinHolidOver] 
            , [MaxHolidOver] 
            , [H_S_Time] 
            , [H_E_Time] 
            , [H_S_TimeRz] 
            , [H_E_TimeRz] 
            , [Kasr_EsthType] 
            , [Kasr_Esth] 
            , [Holiday_KasrEsth] 
            , [Holiday_KasrBh] 
            , [Fard_Absnt] 
            , [Fard_Abs_T] 
            , [Peldavia_Dif] 
            , [Peldavia_Shabka] 
            , [Bain_Esth] 
            , [Bain_Bim] 
            , [Bain_Bh] 
            , [Bain_Gh] 
            , [After_Gh_Holiday] 
            , [HolidayMissionOvertime] 
            , [RasmiMissionOvertime] 
            , [HolidayMissionTime] 
            , [HolidayOffOvertime] 
            , [HolidayOtherMorTime] 
            , [Peldavia_Prsnt] 
            , [BranchCode] 
            , [Sh3_Shabka] 
            , [P_SDate] 
            , [P_Days] 
            , [P_Tat] 
            , [Sh1] 
            , [Sh2] 
            , [Sh3] 
            , [Sh4] 
            , [Sh5] 
            , [Sh6] 
            , [Sh7] 
            , [Sh8] 
            , [Sh9] 
            , [Sh10] 
            , [Sh11] 
            , [Sh12] 
            , [Sh13] 
            , [Sh14] 
            , [Sh15] 
            , [Sh16] 
            , [Sh17] 
            , [Sh18] 
            , [Sh19] 
            , [Sh20] 
            , [Sh21] 
            , [Sh22] 
            , [Sh23] 
            , [Sh24] 
            , [Sh25] 
            , [Sh26] 
            , [Sh27] 
            , [Sh28] 
            , [Sh29] 
            , [Sh30] 
            , [Sh31] 
            , [Sh32] 
            , [Sh33] 
            , [Sh34] 
            , [Sh35] 
            , [Sh36] 
            , [Sh37] 
            , [Sh38] 
            , [Sh39] 
            , [Sh40] 
            )  
        SELECT						 
              @UserId					 
            , @ApplicationId			 
            , @Username				 
            , @AdditionalInformation	 
            , @ChangeDate				 
            , @ChangeType				 
            , [Grp_No] 
            , [Title] 
            , [Ez_Type] 
            , [Mazad_Time] 
            , [Mazad_TimeR] 
            , [Mazad_TimeRz] 
            , [MaxHolidayW] 
            , [MinHolidOver] 
            , [MaxHolidOver] 
            , [H_S_Time] 
            , [H_E_Time] 
            , [H_S_TimeRz] 
            , [H_E_TimeRz] 
            , [Kasr_EsthType] 
            , [Kasr_Esth] 
            , [Holiday_KasrEsth] 
            , [Holiday_KasrBh] 
            , [Fard_Absnt] 
            , [Fard_Abs_T] 
            , [Peldavia_Dif] 
            , [Peldavia_Shabka] 
            , [Bain_Esth] 
            , [Bain_Bim] 
            , [Bain_Bh] 
            , [Bain_Gh] 
            , [After_Gh_Holiday] 
            , [HolidayMissionOvertime] 
            , [RasmiMissionOvertime] 
            , [HolidayMissionTime] 
            , [HolidayOffOvertime] 
            , [HolidayOtherMorTime] 
            , [Peldavia_Prsnt] 
            , [BranchCode] 
            , [Sh3_Shabka] 
            , [P_SDate] 
            , [P_Days] 
            , [P_Tat] 
            , [Sh1] 
            , [Sh2] 
            , [Sh3] 
            , [Sh4] 
            , [Sh5] 
            , [Sh6] 
            , [Sh7] 
            , [Sh8] 
            , [Sh9] 
            , [Sh10] 
            , [Sh11] 
            , [Sh12] 
            , [Sh13] 
            , [Sh14] 
            , [Sh15] 
            , [Sh16] 
            , [Sh17] 
            , [Sh18] 
            , [Sh19] 
            , [Sh20] 
            , [Sh21] 
            , [Sh22] 
            , [Sh23] 
            , [Sh24] 
            , [Sh25] 
            , [Sh26] 
            , [Sh27] 
            , [Sh28] 
            , [Sh29] 
            , [Sh30] 
            , [Sh31] 
            , [Sh32] 
            , [Sh33] 
            , [Sh34] 
            , [Sh35] 
            , [Sh36] 
            , [Sh37] 
            , [Sh38] 
            , [Sh39] 
            , [Sh40] 
            FROM		[dbo].[Groups] 
            WHERE [Grp_No]= @Grp_No";

        #endregion
        /// <summary>
        /// Shared with derived repositories, which ask it for a connection and the command timeout
        /// on each call. This base class never opens a connection itself.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        /// <summary>
        /// Protected, so only derived repositories construct it. The factory is stored as given
        /// with no null check, so a null would only surface when a derived method first uses it.
        /// </summary>
        protected LogGroupBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }
    }
}
