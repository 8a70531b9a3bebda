/*
 * Reads and writes time-record rows in the Mor_Mam table for one logged-in context, through two
 * routes. Entity-framework adds and updates go through the Before* hooks, which stamp dates,
 * checksum and operator. Stored-procedure calls and ad hoc Dapper queries run on fresh
 * SqlConnections built from the context's connection string. The static Get*Command methods only
 * build SQL text for the caller to run. GenerateChecksum is shared by the hooks and the
 * insert/update builders, so every write path stores the checksum in the same form.
 */
using Dalnoro.Common;
using Dapper;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using MD.PersianDateTime;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Data.Entity;
using DalnoroDefinitions = Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class MorMamBusinessObject :
        BaseBusinessObject<Mor_Mam, int>
    {
        /// <summary>
        /// Stored-procedure names are passed as command text together with
        /// CommandType.StoredProcedure; the SQL patterns below are filled with string.Format-style
        /// slots.
        /// </summary>
        private const string CalculateRemaining = "dalnoro_mm_CalculateRemainingCardex";
        private const string KardexIncreamentAndDecreamentSPName = "dalnoro_mm_KardexIncreamentAndDcreament";
        private const string MorMamBulkDeleteStoreProceduresName = "dalnoro_mm_BulkDeleteFromMorMam";
        private const string UsedMorMamSPName = "WF_UsedMorMam";
        private const string SinlgeDeleteCommandMorMamPattern = "DELETE FROM Mor_Mam WHERE RefNumber = {0}";
        private const string MultipleDeleteCommandMorMamPattern = "DELETE FROM Mor_Mam WHERE RefNumber IN ({0})";
        /// <summary>
        /// Matches only open-ended rows (no E_Date) of type 57 on a single start date for one
        /// Inc_Type, across a list of employees.
        /// </summary>
        private const string DeleteHourlyMoamCommandPattern = "DELETE FROM Mor_Mam WHERE Emp_No IN ({0}) AND S_Date = {1} AND E_Date IS NULL AND [Type] = 57 AND Inc_Type = {2}";
        /// <summary>
        /// The sixteen slots follow the column order above; GetInsertCommand must supply its values
        /// in exactly this order.
        /// </summary>
        private const string InsertCommandPattern = " INSERT INTO Mor_Mam \n ( \n  Emp_No\n, S_Date\n, S_DateStandard\n, E_Date\n, E_DateStandard\n, Requested\n, StandardRequested\n, SerialNumber\n, Issue_Date\n, Type\n, Babat\n, Inc_Type\n, UserId\n, LastModifyDate\n, Checksum\n, BranchCode\n ) \n VALUES  \n ( \n\t  {0}\n\t, {1}\n\t, {2}\n\t, {3}\n\t, {4}\n\t, {5}\n\t, {6}\n\t, {7}\n\t, {8}\n\t, {9}\n\t, {10}\n\t, {11}\n\t, {12}\n\t, {13}\n\t, {14}\n\t, {15}\n ) ";
        private const string UpdateCommandRequestedPattern = " UPDATE dbo.Mor_Mam \t\n SET \n Requested = {0}, \n StandardRequested = {1}, \n Babat= {2}, \n Inc_Type = {3},\n UserId = {4}, \n LastModifyDate = {5}, \n Checksum = {6} \n WHERE RefNumber = {7}";
        /// <summary>
        /// Same as the previous pattern plus an Issue_Date slot at {5}, which shifts every later
        /// index up by one.
        /// </summary>
        private const string UpdateCommandRequestedAndIssueDatePattern = " UPDATE dbo.Mor_Mam \t\n SET \n Requested = {0}, \n StandardRequested = {1}, \n Babat= {2}, \n Inc_Type = {3},\n UserId = {4}, \n Issue_Date = {5}, \n LastModifyDate = {6}, \n Checksum = {7} \n WHERE RefNumber = {8}";
        private readonly SharedParameters _sharedParameters;
        /// <summary>
        /// The shared parameters supply the logged-in user's id, branch and application; without
        /// them no hook or bulk delete could run, so null is rejected at construction.
        /// </summary>
        public MorMamBusinessObject(DalnoroEntities context, SharedParameters sharedParameters) : base(context)
        {
            _sharedParameters = sharedParameters ?? throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.InvalidInventoryIdentifier, DalnoroDefinitions.OperationResultStatus.SharedParameterCouldNotBeNull, DalnoroDefinitions.OperationResultStatus.DataCouldNotBeRetreved);
        }
        protected override string IdentifierColumnName { get { return "RefNumber"; } }
        /// <summary>
        /// Validation runs before any field is stamped, so it sees the entity as the caller
        /// supplied it. The standard dates are derived from the stored S_Date/E_Date values, and
        /// the checksum is computed last from the final field values.
        /// </summary>
        protected override void BeforeAddOrInsert(Data.Mor_Mam entity)
        {
            CheckMorMamOperatorValidation(entity);
            entity.LastModifyDate = DateTime.UtcNow;
            entity.S_DateStandard = entity.S_Date.ToDateTime();
            var e_Date = entity.E_Date;
            if (entity.E_Date.HasValue)
                entity.E_DateStandard = e_Date.Value.ToDateTime();
            entity.Checksum = GenerateChecksum(entity);

            // Reading .Value on the nullable user id throws if no user id is set, so a logged-in
            // user is a precondition for every add.
            var operatorId = _sharedParameters.LoginUserInternalInfo.userID.Value;
            entity.OperatorId = operatorId;
        }
        /// <summary>
        /// Mirrors BeforeAddOrInsert step for step, so updated rows get a fresh modify time,
        /// re-derived standard dates, a recomputed checksum and the current operator.
        /// </summary>
        protected override void BeforeUpdateOrSaveChanges(Data.Mor_Mam entity)
        {
            CheckMorMamOperatorValidation(entity);
            entity.LastModifyDate = DateTime.UtcNow;
            entity.S_DateStandard = entity.S_Date.ToDateTime();
            var e_Date = entity.E_Date;
            if (entity.E_Date.HasValue)
                entity.E_DateStandard = e_Date.Value.ToDateTime();
            entity.Checksum = GenerateChecksum(entity);

            var operatorId = _sharedParameters.LoginUserInternalInfo.userID.Value;
            entity.OperatorId = operatorId;
        }
        protected override void BeforeRemoveOrDelete(Mor_Mam entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(DalnoroDefinitions.OperationResultStatus.MorMamCouldNotBeNull);
            }
        }
        /// <summary>
        /// Returns an empty list without touching the database when no employees are given.
        /// Otherwise the ids are sent as one comma-joined string, e.g. [12, 34] becomes "12,34",
        /// and the dates are sent as their ToInt values.
        /// </summary>
        public List<RemainingCardexResult> CalculateRemainingCardex(List<int> employeeNumbers, PersianDateTime selectedDate,
            PersianDateTime kardexStartDate, int estehghaghiKardType)
        {
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<RemainingCardexResult>();
            }

            // A new SqlConnection is opened from the context's connection string, so this call
            // does not use the entity-framework context's own connection; the context's command
            // timeout is reused.
            using (var conn = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                return conn.Query<RemainingCardexResult>(CalculateRemaining, new
                {
                    EmployeeNumbers = string.Join(",", employeeNumbers),
                    SelectedDate = selectedDate.ToInt(),
                    KardexStartDate = kardexStartDate.ToInt(),
                    EstehghaghiKardType = estehghaghiKardType
                }, null, true, Context.Database.CommandTimeout, commandType: CommandType.StoredProcedure).ToList();
            }
        }
        /// <summary>
        /// Uses the same parameter packing as CalculateRemainingCardex, adding a start/end range,
        /// and likewise skips the database for an empty employee list.
        /// </summary>
        public List<KardexIncreamentAndDcreamentResult> CalculateIncreamentAndDecreament(List<int> employeeNumbers,
            PersianDateTime startDate, PersianDateTime endDate, PersianDateTime kardexStartDate,
            int estehghaghiKardType)
        {
            if (employeeNumbers.IsCollectionNullOrEmpty())
            {
                return new List<KardexIncreamentAndDcreamentResult>();
            }

            using (var conn = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                return conn.Query<KardexIncreamentAndDcreamentResult>(KardexIncreamentAndDecreamentSPName, new
                {
                    EmployeeNumbers = string.Join(",", employeeNumbers),
                    StartDate = startDate.ToInt(),
                    EndDate = endDate.ToInt(),
                    KardexStartDate = kardexStartDate.ToInt(),
                    EstehghaghiKardType = estehghaghiKardType
                }, null, true, Context.Database.CommandTimeout, commandType: CommandType.StoredProcedure).ToList();
            }
        }
        /// <summary>
        /// Returns -1 for a null or empty list, so callers can tell "nothing requested" apart from
        /// a procedure result. When the procedure returns no row or a null value, the method
        /// returns 0.
        /// </summary>
        public int MorMamBulkDelete(List<long> allRefNumbersToDelete, string additionalInformation)
        {
            if (allRefNumbersToDelete.IsCollectionNullOrEmpty())
            {
                return -1;
            }
            // The long ids are joined without spaces, e.g. [5, 9] gives "5,9", and passed as a
            // single string parameter.
            var refNumbersString = string.Join(",", allRefNumbersToDelete.Select(n => n.ToString()));
            using (var conn = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                return conn.QueryFirstOrDefault<int?>(MorMamBulkDeleteStoreProceduresName,
                    new
                    {
                        RefNumbersString = refNumbersString,
                        OperatorId = _sharedParameters.LoginUserInternalInfo.userID,
                        BranchCode = _sharedParameters.LoginUserInternalInfo.brachCode,
                        ApplicationEnum = _sharedParameters.LoginUserInternalInfo.ApplicationEnum,
                        Command = "Mor_Mam_BulkDelete",
                        AdditionalInformation = additionalInformation
                    }, null, Context.Database.CommandTimeout, commandType: CommandType.StoredProcedure) ?? 0;
            }
        }

        /// <summary>
        /// Returns rows of the given employees that have an end date and overlap the range. NOT
        /// (S_Date &gt; End OR E_Date &lt; Start) keeps any row touching the range: with range
        /// 10..20, a row 5..12 is kept, while rows 21..25 and 1..9 are dropped.
        /// </summary>
        public List<Mor_Mam> SearchInDailyMorMamWithDapper(List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian, List<DalnoroDefinitions.CardNumberEnumeration> cards = null)
        {
            PersianDateTime sPDateParameter = startDatePersian;
            int sDateIntParameter = sPDateParameter.ToInt();
            PersianDateTime ePDateParameter = endDatePersian;
            int eDateIntParameter = ePDateParameter.ToInt();

            using (var conn = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The empty check runs inside the using block, so a connection object is created
                // even when the method returns an empty list.
                if (employeeNumbers.IsCollectionNullOrEmpty())
                {
                    return new List<Mor_Mam>();
                }
                var empNoStr = string.Join(",", employeeNumbers);
                // With no card filter, every Type is returned; otherwise each enum value is cast
                // to its integer and matched against [Type].
                if (cards.IsCollectionNullOrEmpty())
                {
                    var sql = $"SELECT * FROM [Mor_Mam] mm WHERE mm.[Emp_No] IN ({empNoStr}) AND mm.E_Date IS NOT NULL AND NOT (mm.S_Date > @EndDate OR mm.E_Date < @StartDate)";
                    var result = conn.Query<Mor_Mam>(sql, new { StartDate = sDateIntParameter, EndDate = eDateIntParameter }, null, true, Context.Database.CommandTimeout, null).ToList();
                    return result;
                }
                else
                {
                    // The card enum values are written as integers, e.g. two cards with values 3
                    // and 7 give "3,7".
                    var cardsId = string.Join(",", cards.Select(current => (int)current));

                    var sql = $"SELECT * FROM [Mor_Mam] mm WHERE mm.[Emp_No] IN ({empNoStr}) AND mm.[Type] IN ({cardsId}) AND mm.E_Date IS NOT NULL AND NOT (mm.S_Date > @EndDate OR mm.E_Date < @StartDate)";
                    var result = conn.Query<Mor_Mam>(sql, new { StartDate = sDateIntParameter, EndDate = eDateIntParameter }, null, true, Context.Database.CommandTimeout, null).ToList();
                    return result;
                }
            }
        }

        /// <summary>
        /// Finds open-ended rows (E_Date null) of Type ezafeKarBadAzMamooriat that sit exactly on
        /// the range's first or last day. Different Inc_Type sets apply on each day, and
        /// estehghaghShekaatZamani matches on both days.
        /// </summary>
        public List<Mor_Mam> SearchInKardexRelatedWithDapper(List<int> employeeNumbers, PersianDateTime startDatePersian, PersianDateTime endDatePersian)
        {
            const short ezafeKarBadAzMamooriat = 15;
            const short estehghaghShekaatZamani = 5;
            const short shekaatBadAzVaghtEzafeShode = 20;
            const short afzayeshEstehghaghi = 24;
            const short kaheshEstehghaghi = 27;

            PersianDateTime sPDateParameter = startDatePersian;
            int sDateIntParameter = sPDateParameter.ToInt();
            PersianDateTime ePDateParameter = endDatePersian;
            int eDateIntParameter = ePDateParameter.ToInt();

            using (var conn = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                if (employeeNumbers.IsCollectionNullOrEmpty())
                {
                    return new List<Mor_Mam>();
                }
                var empNoStr = string.Join(",", employeeNumbers);
                // Employee ids and both date integers are written straight into the SQL text, so
                // the query is run with no parameter object.
                var sql = $@"SELECT *
                                                    FROM   [Mor_Mam] mm
                                                    WHERE  mm.[Emp_No] IN ({empNoStr})
                                                           AND mm.[E_Date] IS NULL
                                                           AND mm.[Type] = {ezafeKarBadAzMamooriat}
                                                           AND (
                                                                   (
                                                                       mm.S_Date = {sDateIntParameter}
                                                                       AND (mm.Inc_Type = {estehghaghShekaatZamani} OR mm.Inc_Type = {afzayeshEstehghaghi})
                                                                   )
                                                                   OR (
                                                                          mm.S_Date = {eDateIntParameter}
                                                                          AND (
                                                                                  mm.Inc_Type = {estehghaghShekaatZamani}
                                                                                  OR mm.Inc_Type = {shekaatBadAzVaghtEzafeShode}
                                                                                  OR mm.Inc_Type = {kaheshEstehghaghi}
                                                                              )
                                                                      )
                                                               )";
                var result = conn.Query<Mor_Mam>(sql, null, null, true, Context.Database.CommandTimeout, null).ToList();
                return result;
            }
        }

        /// <summary>
        /// Runs the stored procedure with a timeout left to the connection default. When the scalar
        /// result prints as empty text, as a database NULL does, the method returns 0; otherwise
        /// the value is converted to double.
        /// </summary>
        public double UsedMorMam(int empNo, int typ, DateTime sDate, DateTime eDate)
        {
            using (var conn = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                var res = conn.ExecuteScalar(UsedMorMamSPName,
                    new { empNo = empNo, typ = typ, sdate = sDate, edate = eDate },
                    null, null, System.Data.CommandType.StoredProcedure);
                if(!string.Empty.Equals(res.ToString()))
                    return Convert.ToDouble(res);
                return 0;
            }
        }

        /// <summary>
        /// Builds the SQL text only; nothing is executed here.
        /// </summary>
        public static string GetDeleteByRefNumberCommand(long refNumber)
        {
            return string.Format(SinlgeDeleteCommandMorMamPattern, refNumber.ToPersianForSql());
        }
        public static string GetDeleteByRefNumberCommand(List<long> refNumbers)
        {
            // The ids are joined with ", " and the whole list is passed through ToPersianForSql as
            // one value.
            return string.Format(MultipleDeleteCommandMorMamPattern, string.Join(", ", refNumbers).ToPersianForSql());
        }
        public static string GetDeleteHourlyMorMamCommand(List<int> employeeNumbers, int datePersianInt, DalnoroDefinitions.IncTypeEnumeration incType)
        {
            // Employee ids are joined as-is, while the date and the enum's short value go through
            // ToPersianForSql.
            return string.Format(DeleteHourlyMoamCommandPattern, string.Join(",", employeeNumbers), datePersianInt.ToPersianForSql(), ((short)incType).ToPersianForSql());
        }
        /// <summary>
        /// The checksum is recomputed from the entity, so a changed Inc_Type is reflected in it.
        /// LastModifyDate is taken from the entity unchanged rather than stamped here, so the
        /// caller must set it. Emp_No, S_Date, E_Date and Type are never changed by either pattern.
        /// </summary>
        public static string GetUpdateRequestedCommand(Mor_Mam entity, bool updateIssueDate)
        {

            var checksum = GenerateChecksum(entity);
            // The flag picks the pattern with the extra Issue_Date slot; the argument lists differ
            // only by that value, which keeps each value aligned with its placeholder.
            if (updateIssueDate)
            {
                return UpdateCommandRequestedAndIssueDatePattern.ToPersianForSql(entity.Requested.ToPersianForSql(),
                   entity.StandardRequested.ToPersianForSql(),
                   entity.Babat.ToPersianForSql(),
                   entity.Inc_Type.ToPersianForSql(),
                   entity.UserId.ToPersianForSql(),
                   entity.Issue_Date.ToPersianForSql(),
                   entity.LastModifyDate.ToPersianForSql(),
                   checksum.ToPersianForSql(),
                   entity.RefNumber.ToPersianForSql()
                   );
            }
            return UpdateCommandRequestedPattern.ToPersianForSql(entity.Requested.ToPersianForSql(),
                entity.StandardRequested.ToPersianForSql(),
                entity.Babat.ToPersianForSql(),
                entity.Inc_Type.ToPersianForSql(),
                entity.UserId.ToPersianForSql(),
                entity.LastModifyDate.ToPersianForSql(),
                checksum.ToPersianForSql(),
                entity.RefNumber.ToPersianForSql()
                );
        }
        /// <summary>
        /// Takes S_DateStandard, E_DateStandard and LastModifyDate from the entity as given, unlike
        /// the hooks, which derive them. OperatorId is not among the inserted columns.
        /// </summary>
        public static string GetInsertCommand(Mor_Mam entity)
        {
            return InsertCommandPattern.ToPersianForSql(entity.Emp_No.ToPersianForSql(),
                entity.S_Date.ToPersianForSql(),
                entity.S_DateStandard.ToPersianForSql(),
                entity.E_Date.ToPersianForSql(),
                entity.E_DateStandard.ToPersianForSql(),
                entity.Requested.ToPersianForSql(),
                entity.StandardRequested.ToPersianForSql(),
                entity.SerialNumber.ToPersianForSql(),
                entity.Issue_Date.ToPersianForSql(),
                entity.Type.ToPersianForSql(),
                entity.Babat.ToPersianForSql(),
                entity.Inc_Type.ToPersianForSql(),
                entity.UserId.ToPersianForSql(),
                entity.LastModifyDate.ToPersianForSql(),
                GenerateChecksum(entity).ToPersianForSql(),
                entity.BranchCode.ToPersianForSql()
                );
        }

        /// <summary>
        /// Counts and totals REQUESTED for one employee's rows of type 57 with Inc_Type 2, starting
        /// after the first day of the current Persian year. The SUM is taken in minutes through
        /// Time2Min and converted back by Min2Time.
        /// </summary>
        public object SumTimeRequestedInYear(int empNo)
        {
            try
            {
                var tempDate = PersianDateTime.Today;
                // Moves the date to day 1 of month 1 of today's Persian year; rows must have
                // S_DATE strictly greater than this value.
                tempDate = new PersianDateTime(tempDate.Year, 1, 1);
                var sDate = tempDate.ToInt();
                var sqlCommand =
                    "SELECT dbo.Min2Time(SUM(dbo.Time2Min(mm.REQUESTED))) sumTime,count(1) cnt FROM MOR_MAM mm WHERE mm.[Type]=57 AND mm.Inc_Type=2 AND "
                    + string.Format("mm.EMP_NO = {0} AND ", empNo)
                    + string.Format("mm.S_DATE > {0}", sDate);

                using (var conn = new SqlConnection(Context.Database.Connection.ConnectionString))
                {
                    // Query<object> yields a dynamic row with columns sumTime and cnt;
                    // FirstOrDefault gives null if no row comes back.
                    return conn.Query<object>(sqlCommand, null, null, true, null, null).FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                // Any failure, including a connection error, returns a default object with a zero
                // count instead of throwing.
                return new { sumTime = "00:00", cnt = 0 };
            }
        }
        /// <summary>
        /// Follows SumTimeRequestedInYear but sums rows with Inc_Type up to 5 other than 2 and a
        /// nonzero E_DATE, with no Type filter. The result column is named sumOther.
        /// </summary>
        public object SumOtherMorMamInYear(int empNo)
        {

            try
            {
                var tempDate = PersianDateTime.Today;
                tempDate = new PersianDateTime(tempDate.Year, 1, 1);
                var sDate = tempDate.ToInt();
                var sqlCommand =
                    "SELECT dbo.Min2Time(SUM(dbo.Time2Min(mm.REQUESTED))) sumOther,count(1) cnt FROM MOR_MAM mm WHERE    mm.INC_TYPE<=5 AND   mm.INC_TYPE<>2 AND   mm.E_DATE<>0 AND "
                    + string.Format("  mm.EMP_NO={0} AND ", empNo)
                    + string.Format("  mm.S_DATE >{0}", sDate);

                using (var conn = new SqlConnection(Context.Database.Connection.ConnectionString))
                {
                    return conn.Query<object>(sqlCommand, null, null, true, null, null).FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                return new { sumTime = "00:00", cnt = 0 };
            }
        }
        /// <summary>
        /// Joins Emp_No, S_Date, E_Date, Type and Inc_Type with pipes and hashes the text.
        /// Requested, Babat and the other columns are not part of it, so two rows that differ only
        /// in those fields get the same checksum.
        /// </summary>
        public static long GenerateChecksum(Mor_Mam entity)
        {
            var toHashString = "{0}|{1}|{2}|{3}|{4}"
                .ToPersianForSql(entity.Emp_No, entity.S_Date, entity.E_Date, entity.Type, entity.Inc_Type);
            return EntityFrameworkFunctions.GetCheckSum(toHashString);
        }
    }
}
