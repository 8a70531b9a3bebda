/*
 * Holds SQL that takes a snapshot of one shift and its child rows into log tables. The first
 * command copies the dbo.Shifts rows whose Shift_No equals @Shift_No into dbo.LogShifts, putting
 * six audit values supplied as parameters in front of the copied columns. The other three copy the
 * matching ShiftParts, ShiftRestParts and ShiftOverTimes rows into their log tables. They link
 * each copied row to the header through IDENT_CURRENT('[dbo].[LogShifts]'), the last identity
 * value generated for that table. For that reason, the child commands must run after the header
 * insert.
 */
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    public abstract class LogShiftBaseRepository
    {
        protected readonly IConnectionFactory _connectionFactory;

        #region CommandSql
        /// <summary>
        /// INSERT ... SELECT pairs columns by position, so a new column must be added at the same
        /// place in both lists; one log row is written per matching Shifts row, and none is written
        /// if no row matches.
        /// </summary>
        protected const string CommandInsertLogShift = @" INSERT INTO 		[dbo].[LogShifts] 
 ( 
   [UserId] 
 , [ApplicationId] 
 , [Username] 
 , [AdditionalInformation] 
 , [ChangeDate] 
 , [ChangeType] 
 , [Shift_No] 
 , [Title] 
 , [Shift_Id] 
 , [HpShiftId] 
 , [Shift_Type] 
 , [DelayTime] 
 , [HurryTime] 
 , [MaxShiftOver] 
 , [MaxAbsS] 
 , [MaxMorS] 
 , [Start_Time] 
 , [Start_Time5] 
 , [Start_TimeRz] 
 , [Start_Time5Rz] 
 , [End_Time] 
 , [End_Time5] 
 , [End_TimeRz] 
 , [End_Time5Rz] 
 , [AddedDay] 
 , [AddedDay5] 
 , [AddedDayRz] 
 , [AddedDay5Rz] 
 , [Shift_Time] 
 , [Shift_Time5] 
 , [Shift_TimeRz] 
 , [Shift_Time5Rz] 
 , [Shift_Length] 
 , [Shift_Length5] 
 , [Shift_LengthRz] 
 , [Shift_Length5Rz] 
 , [Kasr_Gh] 
 , [Kasr_Gh5] 
 , [Kasr_GhRz] 
 , [Kasr_Gh5Rz] 
 , [Kasr_Bh] 
 , [Kasr_Bh5] 
 , [Kasr_BhRz] 
 , [Kasr_Bh5Rz] 
 , [Kasr_Bim] 
 , [Kasr_Bim5] 
 , [Kasr_BimRz] 
 , [Kasr_Bim5Rz] 
 , [MaxPrevOver] 
 , [MaxBainOver] 
 , [MaxAfterOver] 
 , [MinPrevOver] 
 , [MinBainOver] 
 , [MinAfterOver] 
 , [BranchCode] 
 , [SysActive] 
 , [AfterOverTimeType] 
 , [Prev_BNOver] 
 , [Bain_BNOver] 
 , [After_BNOver] 
 )  
SELECT						 
   @UserId					
 , @ApplicationId			
 , @Username				
 , @AdditionalInformation	
 , @ChangeDate				
 , @ChangeType				
 , [Shift_No] 
 , [Title] 
 , [Shift_Id] 
 , [HpShiftId] 
 , [Shift_Type] 
 , [DelayTime] 
 , [HurryTime] 
 , [MaxShiftOver] 
 , [MaxAbsS] 
 , [MaxMorS] 
 , [Start_Time] 
 , [Start_Time5] 
 , [Start_TimeRz] 
 , [Start_Time5Rz] 
 , [End_Time] 
 , [End_Time5] 
 , [End_TimeRz] 
 , [End_Time5Rz] 
 , [AddedDay] 
 , [AddedDay5] 
 , [AddedDayRz] 
 , [AddedDay5Rz] 
 , [Shift_Time] 
 , [Shift_Time5] 
 , [Shift_TimeRz] 
 , [Shift_Time5Rz] 
 , [Shift_Length] 
 , [Shift_Length5] 
 , [Shift_LengthRz] 
 , [Shift_Length5Rz] 
 , [Kasr_Gh] 
 , [Kasr_Gh5] 
 , [Kasr_GhRz] 
 , [Kasr_Gh5Rz] 
 , [Kasr_Bh] 
 , [Kasr_Bh5] 
 , [Kasr_BhRz] 
 , [Kasr_Bh5Rz] 
 , [Kasr_Bim] 
 , [Kasr_Bim5] 
 , [Kasr_BimRz] 
 , [Kasr_Bim5Rz] 
 , [MaxPrevOver] 
 , [MaxBainOver] 
 , [MaxAfterOver] 
 , [MinPrevOver] 
 , [MinBainOver] 
 , [MinAfterOver] 
 , [BranchCode] 
 , [SysActive] 
 , [AfterOverTimeType] 
 , [Prev_BNOver] 
 , [Bain_BNOver] 
 , [After_BNOver] 
   FROM		[dbo].[Shifts] 
   WHERE [Shift_No]= @Shift_No";

        /// <summary>
        /// Every ShiftParts row of the shift becomes one log row carrying the same header id; a
        /// shift with no parts inserts nothing.
        /// </summary>
        protected const string CommandInsertLogShiftPart = @" INSERT INTO 		[dbo].[LogShiftParts] 
 ( 
   [LogShiftId] 
 , [Shift_No] 
 , [DayType] 
 , [Start_Time] 
 , [End_Time] 
 , [DelayTime] 
 , [HurryTime] 
 )  
SELECT						 
   IDENT_CURRENT('[dbo].[LogShifts]') 
 , [Shift_No] 
 , [DayType] 
 , [Start_Time] 
 , [End_Time] 
 , [DelayTime] 
 , [HurryTime] 
   FROM		[dbo].[ShiftParts] 
   WHERE [Shift_No]= @Shift_No";
        /// <summary>
        /// Copies rest periods the same way as parts, but without the DelayTime and HurryTime
        /// columns.
        /// </summary>
        internal const string CommandInsertLogShiftRestPart = @" INSERT INTO 		[dbo].[LogShiftRestParts] 
 ( 
   [LogShiftId] 
 , [Shift_No] 
 , [DayType] 
 , [Start_Time] 
 , [End_Time] 
 )  
SELECT						 
   IDENT_CURRENT('[dbo].[LogShifts]') 
 , [Shift_No] 
 , [DayType] 
 , [Start_Time] 
 , [End_Time] 
   FROM		[dbo].[ShiftRestParts] 
   WHERE [Shift_No]= @Shift_No";
        /// <summary>
        /// Copies overtime windows, including the added-day columns for both the start and the end.
        /// </summary>
        internal const string CommandInsertLogShiftOverTime = @" INSERT INTO 		[dbo].[LogShiftOverTimes] 
 ( 
   [LogShiftId] 
 , [Shift_No] 
 , [StartTime] 
 , [AddedDay] 
 , [EndTime] 
 , [EndAddedDay] 
 , [Mojaz] 
 )  
SELECT						 
   IDENT_CURRENT('[dbo].[LogShifts]') 
 , [Shift_No] 
 , [StartTime] 
 , [AddedDay] 
 , [EndTime] 
 , [EndAddedDay] 
 , [Mojaz] 
   FROM		[dbo].[ShiftOverTimes] 
   WHERE [Shift_No]= @Shift_No";
        #endregion

        protected LogShiftBaseRepository(IConnectionFactory connectionFactory)
        {
            this._connectionFactory = connectionFactory;
        }
    }
}
