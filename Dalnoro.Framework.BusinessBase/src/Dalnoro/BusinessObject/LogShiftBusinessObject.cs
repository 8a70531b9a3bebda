using System;
using System.Text;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// Builds SQL that copies a shift and its child rows into the log tables. It returns script
    /// text and does not run it.
    /// </summary>
    public class LogShiftBusinessObject : BaseBusinessObject<LogShift, int>
    {
        /// <summary>
        /// Placeholders: {0} and {7} are extra column names and values that must line up
        /// one-to-one. {1} to {6} are the audit values in the order UserId, ApplicationId,
        /// Username, AdditionalInformation, ChangeDate, ChangeType. {8} is the shift number. The
        /// INSERT column list and the SELECT list must stay in the same order, because rows are
        /// matched by position, not by name. The last line keeps the new log row's id in
        /// @LogShiftId for the child inserts of the same batch.
        /// </summary>
        private const string LOG_SHIFT_INSERT_PART_COLUMN_QUERY =
            "INSERT INTO LogShifts\t\t\t\n" +
            "(\t\t\t\t\t\t\t\n" +
            "\t\tUserId\t\t\t\t\t\n" +
            "\t\t, ApplicationId\t\t\t\n" +
            "\t\t, Username\t\t\t\t\n" +
            "\t\t, AdditionalInformation\t\n" +
            "\t\t, ChangeDate\t\t\t\n" +
            "\t\t, ChangeType\t\t\t\n" +
            "\t\t, Shift_No\t\t\t\t\n" +
            "\t\t, Title\t\t\t\t\t\n" +
            "\t\t, Shift_Id\t\t\t\t\n" +
            "\t\t, HpShiftId\t\t\t\t\n" +
            "\t\t, Shift_Type\t\t\t\n" +
            "\t\t, DelayTime\t\t\t\t\n" +
            "\t\t, HurryTime\t\t\t\t\n" +
            "\t\t, MaxShiftOver\t\t\t\n" +
            "\t\t, MaxAbsS\t\t\t\t\n" +
            "\t\t, MaxMorS\t\t\t\t\n" +
            "\t\t, Start_Time\t\t\t\n" +
            "\t\t, Start_Time5\t\t\t\n" +
            "\t\t, Start_TimeRz\t\t\t\n" +
            "\t\t, Start_Time5Rz\t\t\t\n" +
            "\t\t, End_Time\t\t\t\t\n" +
            "\t\t, End_Time5\t\t\t\t\n" +
            "\t\t, End_TimeRz\t\t\t\n" +
            "\t\t, End_Time5Rz\t\t\t\n" +
            "\t\t, AddedDay\t\t\t\t\n" +
            "\t\t, AddedDay5\t\t\t\t\n" +
            "\t\t, AddedDayRz\t\t\t\n" +
            "\t\t, AddedDay5Rz\t\t\t\n" +
            "\t\t, Shift_Time\t\t\t\n" +
            "\t\t, Shift_Time5\t\t\t\n" +
            "\t\t, Shift_TimeRz\t\t\t\n" +
            "\t\t, Shift_Time5Rz\t\t\t\n" +
            "\t\t, Shift_Length\t\t\t\n" +
            "\t\t, Shift_Length5\t\t\t\n" +
            "\t\t, Shift_LengthRz\t\t\n" +
            "\t\t, Shift_Length5Rz\t\t\n" +
            "\t\t, Kasr_Gh\t\t\t\t\n" +
            "\t\t, Kasr_Gh5\t\t\t\t\n" +
            "\t\t, Kasr_GhRz\t\t\t\t\n" +
            "\t\t, Kasr_Gh5Rz\t\t\t\n" +
            "\t\t, Kasr_Bh\t\t\t\t\n" +
            "\t\t, Kasr_Bh5\t\t\t\t\n" +
            "\t\t, Kasr_BhRz\t\t\t\t\n" +
            "\t\t, Kasr_Bh5Rz\t\t\t\n" +
            "\t\t, Kasr_Bim\t\t\t\t\n" +
            "\t\t, Kasr_Bim5\t\t\t\t\n" +
            "\t\t, Kasr_BimRz\t\t\t\n" +
            "\t\t, Kasr_Bim5Rz\t\t\t\n" +
            "\t\t, MaxPrevOver\t\t\t\n" +
            "\t\t, MaxBainOver\t\t\t\n" +
            "\t\t, MaxAfterOver\t\t\t\n" +
            "\t\t, MinPrevOver\t\t\t\n" +
            "\t\t, MinBainOver\t\t\t\n" +
            "\t\t, MinAfterOver\t\t\t\n" +
            "\t\t, BranchCode\t\t\t\n" +
            "\t\t, SysActive\t\t\t\t\n" +
            "\t\t, AfterOverTimeType\t\t\n" +
            "\t\t{0}\t\t\t\t\t\t\n" +
            " )\t\t\t\t\t\t\t\n" +
            " SELECT\t\t\t\t\t\t\n" +
            "\t\t{1}\t\t\t\t\t\t\n" +
            "\t\t, {2}\t\t\t\t\t\n" +
            "\t\t, {3}\t\t\t\t\t\n" +
            "\t\t, {4}\t\t\t\t\t\n" +
            "\t\t, {5}\t\t\t\t\t\n" +
            "\t\t, {6}\t\t\t\t\t\n" +
            "\t\t, [Shift_No]\t\t\t\n" +
            "\t\t, [Title]\t\t\t\t\n" +
            "\t\t, [Shift_Id]\t\t\t\n" +
            "\t\t, [HpShiftId]\t\t\t\n" +
            "\t\t, [Shift_Type]\t\t\t\n" +
            "\t\t, [DelayTime]\t\t\t\n" +
            "\t\t, [HurryTime]\t\t\t\n" +
            "\t\t, [MaxShiftOver]\t\t\n" +
            "\t\t, [MaxAbsS]\t\t\t\t\n" +
            "\t\t, [MaxMorS]\t\t\t\t\n" +
            "\t\t, [Start_Time]\t\t\t\n" +
            "\t\t, [Start_Time5]\t\t\t\n" +
            "\t\t, [Start_TimeRz]\t\t\n" +
            "\t\t, [Start_Time5Rz]\t\t\n" +
            "\t\t, [End_Time]\t\t\t\n" +
            "\t\t, [End_Time5]\t\t\t\n" +
            "\t\t, [End_TimeRz]\t\t\t\n" +
            "\t\t, [End_Time5Rz]\t\t\t\n" +
            "\t\t, [AddedDay]\t\t\t\n" +
            "\t\t, [AddedDay5]\t\t\t\n" +
            "\t\t, [AddedDayRz]\t\t\t\n" +
            "\t\t, [AddedDay5Rz]\t\t\t\n" +
            "\t\t, [Shift_Time]\t\t\t\n" +
            "\t\t, [Shift_Time5]\t\t\t\n" +
            "\t\t, [Shift_TimeRz]\t\t\n" +
            "\t\t, [Shift_Time5Rz]\t\t\n" +
            "\t\t, [Shift_Length]\t\t\n" +
            "\t\t, [Shift_Length5]\t\t\n" +
            "\t\t, [Shift_LengthRz]\t\t\n" +
            "\t\t, [Shift_Length5Rz]\t\t\n" +
            "\t\t, [Kasr_Gh]\t\t\t\t\n" +
            "\t\t, [Kasr_Gh5]\t\t\t\n" +
            "\t\t, [Kasr_GhRz]\t\t\t\n" +
            "\t\t, [Kasr_Gh5Rz]\t\t\t\n" +
            "\t\t, [Kasr_Bh]\t\t\t\t\n" +
            "\t\t, [Kasr_Bh5]\t\t\t\n" +
            "\t\t, [Kasr_BhRz]\t\t\t\n" +
            "\t\t, [Kasr_Bh5Rz]\t\t\t\n" +
            "\t\t, [Kasr_Bim]\t\t\t\n" +
            "\t\t, [Kasr_Bim5]\t\t\t\n" +
            "\t\t, [Kasr_BimRz]\t\t\t\n" +
            "\t\t, [Kasr_Bim5Rz]\t\t\t\n" +
            "\t\t, [MaxPrevOver]\t\t\t\n" +
            "\t\t, [MaxBainOver]\t\t\t\n" +
            "\t\t, [MaxAfterOver]\t\t\n" +
            "\t\t, [MinPrevOver]\t\t\t\n" +
            "\t\t, [MinBainOver]\t\t\t\n" +
            "\t\t, [MinAfterOver]\t\t\n" +
            "\t\t, [BranchCode]\t\t\t\n" +
            "\t\t, [SysActive]\t\t\t\n" +
            "\t\t, [AfterOverTimeType]\t\n" +
            "\t\t {7}\t\t\t\t\t\n" +
            "  FROM [Shifts]\t\t\t\t\n" +
            "WHERE Shift_No = {8}\t\t\t\n" +
            "DECLARE @LogShiftId INT = SCOPE_IDENTITY()\t\n";

        /// <summary>
        /// @LogShiftId is the identity that the LogShifts insert of this batch created, so this
        /// statement has to run in the same batch after it; an insert by another session in
        /// between does not change it.
        /// </summary>
        private const string LOG_INSERT_SCIFT_PARTS_SCRIPT =
            "INSERT INTO LogShiftParts\t\n" +
            "(\t\t\t\t\t\n" +
            "\t\tLogShiftId\t\t\n" +
            "\t\t, Shift_No\t\t\n" +
            "\t\t, DayType\t\t\n" +
            "\t\t, Start_Time\t\n" +
            "\t\t, End_Time\t\t\n" +
            "\t\t, DelayTime\t\t\n" +
            "\t\t, HurryTime\t\t\n" +
            ")\t\t\t\t\t\n" +
            " SELECT \t\t\t\t\n" +
            "\t\t@LogShiftId\t\n" +
            "\t\t, Shift_No\t\t\n" +
            "\t\t, DayType\t\t\n" +
            "\t\t, Start_Time\t\n" +
            "\t\t, End_Time\t\t\n" +
            "\t\t, DelayTime\t\t\n" +
            "\t\t, HurryTime\t\t\n" +
            "\tFROM ShiftParts\t\t\n" +
            " WHERE Shift_No = {0}\t";

        /// <summary>
        /// Like the parts script, this relies on @LogShiftId and so has to follow the LogShifts
        /// insert. Note that DayType comes before Shift_No here.
        /// </summary>
        private const string LOG_INSERT_SCIFT_REST_PARTS_SCRIPT =
            "INSERT INTO LogShiftRestParts\t\t\n" +
            " (\t\t\t\t\t\t\t\t\n" +
            "\t\tLogShiftId\t\t\t\t\t\n" +
            "\t\t, DayType\t\t\t\t\t\n" +
            "\t\t, Shift_No\t\t\t\t\t\n" +
            "\t\t, Start_Time\t\t\t\t\n" +
            "\t\t, End_Time\t\t\t\t\t\n" +
            " )\t\t\t\t\t\t\t\t\n" +
            " SELECT \t\t\t\t\t\t\t\n" +
            "\t\t@LogShiftId\t\n" +
            "\t\t, DayType\t\t\t\t\t\n" +
            "\t\t, Shift_No\t\t\t\t\t\n" +
            "\t\t, Start_Time\t\t\t\t\n" +
            "\t\t, End_Time\t\t\t\t\t\n" +
            "\tFROM ShiftRestParts\t\t\t\t\n" +
            " WHERE Shift_No = {0}\t";

        /// <summary>
        /// Copies the overtime windows, with their added-day flags, under the same @LogShiftId
        /// link to the LogShifts row.
        /// </summary>
        private const string LOG_INSERT_SHIFT_OVER_TIMES_SCRIPT =
            "INSERT INTO LogShiftOverTimes\t\t\n" +
            "(\t\t\t\t\t\t\t\t\n" +
            "\t\tLogShiftId\t\t\t\t\t\n" +
            "\t\t, Shift_No\t\t\t\t\t\n" +
            "\t\t, StartTime\t\t\t\t\t\n" +
            "\t\t, AddedDay\t\t\t\t\t\n" +
            "\t\t, EndTime\t\t\t\t\t\n" +
            "\t\t, EndAddedDay\t\t\t\t\n" +
            "\t\t, Mojaz\t\t\t\t\t\t\n" +
            ")\t\t\t\t\t\t\t\t\n" +
            " SELECT \t\t\t\t\t\t\t\n" +
            "\t\t@LogShiftId\t\n" +
            "\t\t, Shift_No\t\t\t\t\t\n" +
            "\t\t, StartTime\t\t\t\t\t\n" +
            "\t\t, AddedDay\t\t\t\t\t\n" +
            "\t\t, EndTime\t\t\t\t\t\n" +
            "\t\t, EndAddedDay\t\t\t\t\n" +
            "\t\t, Mojaz\t\t\t\t\t\t\n" +
            "\tFROM ShiftOverTimes\t\t\t\t\n" +
            " WHERE Shift_No = {0}\t\t\t";

        private readonly SharedParameters _sharedParameters;
        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        /// <summary>
        /// The user id and application id are required up front, because every log row records them
        /// and the script builder reads .Value without checking again.
        /// </summary>
        public LogShiftBusinessObject(DalnoroEntities context, SharedParameters sharedParameters) : base(context)
        {
            if (sharedParameters == null)
            {
                throw new InputParameterValidationException(
                    new[]
                    {
                        OperationResultStatus.SharedParametersHasToBeSupplied,
                        OperationResultStatus.InvalidDataForRequestedOperation
                    });
            }
            if (!sharedParameters.UserSerial.HasValue)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.InvalidDataForRequestedOperation);
            }
            if (!sharedParameters.ApplicationType.HasValue)
            {
                throw new InputParameterValidationException(
                    OperationResultStatus.InvalidDataForRequestedOperation);
            }
            _sharedParameters = sharedParameters;
        }

        #region Methods

        /// <summary>
        /// Returns one batch in a fixed order: the shift header first, then parts, rest parts and
        /// overtimes. The child inserts read the identity the header insert creates, so the order
        /// must not change. The statements are only concatenated, so the caller must run the whole
        /// string as a single batch, and with one such string per batch, as it declares @LogShiftId.
        /// </summary>
        public string GetInsertCommandForLogShift(Shift shiftForInsert, ChangeTypesForLog changeType)
        {
            StringBuilder sbAllCommands=new StringBuilder();
            // Empty, so {0} and {7} add no extra columns. Any value put here has to be valid for
            // both the column list and the select list.
            var strAfterInsert = string.Empty;
            // INSERT IN SHIFT table 
            var logShiftScript = string.Format(LOG_SHIFT_INSERT_PART_COLUMN_QUERY,
                strAfterInsert
                , _sharedParameters.UserSerial.ToSqlValue()
                , ((int)_sharedParameters.ApplicationType.Value).ToSqlValue()
                , _sharedParameters.Username.ToSqlValue()
                , string.Empty.ToSqlValue()
                , DateTime.Now.ToSqlValue()
                , ((int)changeType).ToSqlValue()
                , strAfterInsert
                , shiftForInsert.Shift_No.ToSqlValue());
            // No separators are appended between statements. Each template ends with whitespace or
            // a newline, and that is what keeps the statements apart.
            sbAllCommands.Append(logShiftScript);

            // INSERT SHIFT PARTS
            var shiftPartsScript = String.Format(LOG_INSERT_SCIFT_PARTS_SCRIPT,
                shiftForInsert.Shift_No.ToSqlValue());
            sbAllCommands.Append(
                 shiftPartsScript);

            // INSERT SHIFT REST PARTS
            var logShiftRestParts = String.Format(LOG_INSERT_SCIFT_REST_PARTS_SCRIPT,
                shiftForInsert.Shift_No.ToSqlValue());
            sbAllCommands.Append(
                logShiftRestParts);

            // INSERT SHIFT OVERTIME
            var strShiftOverTimes = String.Format(LOG_INSERT_SHIFT_OVER_TIMES_SCRIPT,
                shiftForInsert.Shift_No.ToSqlValue());
            sbAllCommands.Append(strShiftOverTimes);
            return sbAllCommands.ToString();
        }
        #endregion
    }
}
