/*
 * Wraps the Karkerd entity in the shared business-object base and adds three SQL Server read paths
 * that bypass Entity Framework. One runs a stored procedure with a condition string and maps the
 * rows to result DTOs. Another runs a payment stored procedure for one person, year and month and
 * returns its eighteen integer output parameters as strings. The third fills a DataTable from
 * caller-supplied SQL text. Each path opens its own SqlConnection from the context's connection
 * string, so none of them shares the context's open connection or transaction.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    #region using
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using Dapper;
    using global::Dalnoro.Data;
    using global::Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using global::ServiceShared.EntityFrameworkBase;
    #endregion using

    /// <summary>
    /// The karkerd business object.
    /// </summary>
    public class KarkerdBusinessObject: BaseBusinessObject<Karkerd,int>
    {

        #region Private Constants

        /// <summary>
        /// The sp name.
        /// </summary>
        private const string SpName = "dalnoro_pay_NamadPayment";

        /// <summary>
        /// The select-by-key sp name.
        /// </summary>
        private const string SelectByKeySpName = "dalnoro_kk_SelectByKey";

        #endregion


        #region Ctor

        /// <summary>
        /// Passes the Entity Framework context to the base class, which exposes it as Context;
        /// every query method here reads its connection string and timeout from it.
        /// </summary>
        public KarkerdBusinessObject(DalnoroEntities context)
            : base(context)
        {
        }
        #endregion


        #region Overrides

        /// <summary>
        /// The key column name handed to the base class; it has to match the Karkerd table's
        /// identifier column.
        /// </summary>
        protected override string IdentifierColumnName
        {
            get { return "Id"; }
        }

        #endregion

        /// <summary>
        /// Rejects a null entity with an InvalidParameter status before removal; a non-null entity
        /// passes with no further checks.
        /// </summary>
        protected override void BeforeRemoveOrDelete(Karkerd entity)
        {
            if (entity == null)
            {
                throw EntityArgumentInvalid(OperationResultStatus.InvalidParameter);
            }
        }

        public List<KarkerdSelectByKeyResult> GetKarkardByKey(string condition)
        {
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // Buffered is true, so all rows are read before the connection is disposed. The
                // context's CommandTimeout is applied here, unlike in GetNamadData.
                return connection.Query<KarkerdSelectByKeyResult>(
                    SelectByKeySpName, new { condition }, null, true, Context.Database.CommandTimeout, CommandType.StoredProcedure).ToList();
            }
        }

        /// <summary>
        /// Returns one result object per call. Any output the procedure leaves NULL comes back as a
        /// null string rather than "0".
        /// </summary>
        public PaymentNamadResult GetNamadData(long persNumber, int yearPersian, int monthPersian)
        {
            // Per_No is set from the argument, not from the database, so it is filled even when
            // every output is null.
            var resultCollection = new PaymentNamadResult();

            string sAbs = string.Empty,
                   rT2Esth = string.Empty,
                   ezPay = string.Empty,
                   totalW = string.Empty,
                   rT2Bim = string.Empty,
                   rT2Bh = string.Empty,
                   rT2Abs = string.Empty,
                   rMam = string.Empty,
                   holidayW = string.Empty,
                   rT2Este = string.Empty,
                   shabkari = string.Empty,
                   counter4 = string.Empty,
                   counter5 = string.Empty,
                   counter6 = string.Empty,
                   timer4 = string.Empty,
                   timer5 = string.Empty,
                   timer6 = string.Empty,
                   friday = string.Empty;

            //Declare Output Parameters
            Dapper.DynamicParameters outputParameters = new DynamicParameters();
            // Each output is declared as Int32 whatever its seed variable holds; the values read
            // back are integers.
            outputParameters.Add("S_Abs", sAbs, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("R2T_Esth", rT2Esth, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("Ez_Pay", ezPay, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("Total_W", totalW, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("R2T_Bim", rT2Bim, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("R2T_Bh", rT2Bh, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("R2T_Abs", rT2Abs, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("R_Mam", rMam, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("Holiday_W", holidayW, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("R2T_Este", rT2Este, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("Shabkari", shabkari, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("Counter4", counter4, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("Counter5", counter5, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("Counter6", counter6, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("Timer4", timer4, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("Timer5", timer5, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("Timer6", timer6, DbType.Int32, ParameterDirection.Output);
            outputParameters.Add("Friday", friday, DbType.Int32, ParameterDirection.Output);
            // The year and month are passed unchanged as @Year and @Month, so any range check is
            // left to the procedure.
            outputParameters.Add("Year", yearPersian, DbType.Int32);
            outputParameters.Add("Month", monthPersian, DbType.Int32);
            // The person number goes in as Int64, matching the long argument.
            outputParameters.Add("Pers_No", persNumber, DbType.Int64);

            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // The outputs are read only after this buffered call has consumed the whole result
                // set, because ADO.NET fills output parameters only once the reader is finished.
                // The timeout argument is null, so the provider's default command timeout applies.
                var result = connection.Query(SpName,
                                outputParameters, null, true, null,
                                commandType: CommandType.StoredProcedure);

                //Set Result
                resultCollection.S_Abs = outputParameters.Get<int?>("@S_Abs")?.ToString(CultureInfo.InvariantCulture);
                // The int? is formatted with the invariant culture, so a value of -5 becomes "-5"
                // and 160 becomes "160" regardless of the server's regional settings. A NULL
                // output stays null through the ?. operator.
                resultCollection.R2T_Esth = outputParameters.Get<int?>("@R2T_Esth")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.Ez_Pay = outputParameters.Get<int?>("@Ez_Pay")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.Total_W = outputParameters.Get<int?>("@Total_W")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.R2T_Bim = outputParameters.Get<int?>("@R2T_Bim")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.R2T_Bh = outputParameters.Get<int?>("@R2T_Bh")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.R2T_Abs = outputParameters.Get<int?>("@R2T_Abs")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.R_Mam = outputParameters.Get<int?>("@R_Mam")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.Holiday_W = outputParameters.Get<int?>("@Holiday_W")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.R2T_Este = outputParameters.Get<int?>("@R2T_Este")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.Shabkari = outputParameters.Get<int?>("@Shabkari")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.Counter4 = outputParameters.Get<int?>("@Counter4")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.Counter5 = outputParameters.Get<int?>("@Counter5")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.Counter6 = outputParameters.Get<int?>("@Counter6")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.Timer4 = outputParameters.Get<int?>("@Timer4")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.Timer5 = outputParameters.Get<int?>("@Timer5")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.Timer6 = outputParameters.Get<int?>("@Timer6")?.ToString(CultureInfo.InvariantCulture);
                resultCollection.Friday = outputParameters.Get<int?>("@Friday")?.ToString(CultureInfo.InvariantCulture);
                // Copied from the input so that callers can tell which person the figures belong
                // to.
                resultCollection.Per_No = persNumber;
            }

            // Returned after the connection is disposed; the object holds only strings and the
            // person number, so it does not depend on the connection.
            return resultCollection;
        }

        /// <summary>
        /// Executes whatever SQL text it receives. The table's columns come from that query's
        /// result, not from the Karkerd entity.
        /// </summary>
        public DataTable RunCommandOnKarkardTable(string sqlCommand)
        {
            // The table is always named "Karkerd", whatever the query selects.
            DataTable dt = new DataTable("Karkerd");
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {

                // The adapter builds its select command from the raw text and the still-closed
                // connection.
                using (SqlDataAdapter sda = new SqlDataAdapter(sqlCommand, connection))
                {
                    // Fill opens the closed connection and closes it again afterwards. When the
                    // query returns no rows, the table keeps its columns and has no rows. When the
                    // SQL produces no result set, the table stays empty.
                    sda.Fill(dt);
                }
            }

            return dt;
        }
    }
}
