/*
 * Fetches one person's monthly payment figures by running a stored procedure with a year, a month
 * and a personnel number as inputs and eighteen decimal outputs. GetNamadData registers every
 * output on one DynamicParameters object and runs the procedure through Dapper. It then reads each
 * output back from that same object into a NewPaymentNamadResult property as a string, or null.
 * These reads must come after the query call, because the output values are only filled in once
 * that call has returned.
 */
namespace Dalnoro.Data.Repositories
{
	using Dapper;
	using Dalnoro.ServiceShared.Dto.Dalnoro;
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Globalization;

	public partial class KarkardRepository : KarkardBaseRepository, IKarkardRepository
	{
		/// <summary>
		/// The result's Pers_No always echoes persNumber, and every other property is null when its
		/// output came back NULL. Errors from the connection or the procedure are not caught, so
		/// they propagate to the caller.
		/// </summary>
		public NewPaymentNamadResult GetNamadData(long persNumber, int yearPersian, int monthPersian)
		{
			NewPaymentNamadResult res = new NewPaymentNamadResult();
			// The connection is disposed at the end of this block, after all outputs have been
			// read. Dapper opens it for the call if it is closed.
			using (IDbConnection conn = _connectionFactory.GetConnection())
			{
				var @S_Abs = string.Empty;
				var @R2T_Esth = string.Empty;
				var @Ez_Pay = string.Empty;
				var @Total_W = string.Empty;
				var @R2T_Bim = string.Empty;
				var @R2T_Bh = string.Empty;
				var @R2T_Abs = string.Empty;
				var @R_Mam = string.Empty;
				var @Holiday_W = string.Empty;
				var @R2T_Este = string.Empty;
				var @Shabkari = string.Empty;
				var @Counter4 = string.Empty;
				var @Counter5 = string.Empty;
				var @Counter6 = string.Empty;
				var @Timer4 = string.Empty;
				var @Timer5 = string.Empty;
				var @Timer6 = string.Empty;
				var @Friday = string.Empty;
				// Output names must match the procedure's parameter names. Most come from shared
				// constants, but three outputs use literal names.
				DynamicParameters dynamicParameters = new Dapper.DynamicParameters();
				dynamicParameters.Add(SAbsColumn, @S_Abs, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(R2TEsthColumn, @R2T_Esth, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(EzPayColumn, @Ez_Pay, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(TotalWColumn, @Total_W, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(R2TBimColumn, @R2T_Bim, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add("R2T_Bh", @R2T_Bh, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(R2TAbsColumn, @R2T_Abs, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add("R_Mam", @R_Mam, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(HolidayWColumn, @Holiday_W, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(R2TEsteColumn, @R2T_Este, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(ShabkariColumn, @Shabkari, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(Counter4Column, @Counter4, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(Counter5Column, @Counter5, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(Counter6Column, @Counter6, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(Timer4Column, @Timer4, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(Timer5Column, @Timer5, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add(Timer6Column, @Timer6, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				dynamicParameters.Add("Friday", @Friday, dbType: DbType.Decimal, direction: ParameterDirection.Output);
				// Year and month are passed on as given, with no range check, and select the
				// period together with the personnel number.
				dynamicParameters.Add(YearColumn, yearPersian, dbType: DbType.Int32);
				dynamicParameters.Add(MonthColumn, monthPersian, dbType: DbType.Int32);
				dynamicParameters.Add(PersNoColumn, persNumber, dbType: DbType.Int64);
				// buffered is true, so Dapper reads every row and closes the reader before
				// returning. With SqlClient, output parameter values only become available after
				// that, so the reads below depend on it.
				var sqlResult = conn.Query<dynamic>(CommandProcedureNamadPayment, dynamicParameters, null, true, null,
								commandType: CommandType.StoredProcedure);
				// Each output is read back as a decimal, as registered, and stored as a string.
				res.S_Abs = dynamicParameters.Get<decimal?>("@S_Abs")?.ToString(CultureInfo.InvariantCulture);
				res.R2T_Esth = dynamicParameters.Get<decimal?>("@R2T_Esth")?.ToString(CultureInfo.InvariantCulture);
				res.Ez_Pay = dynamicParameters.Get<decimal?>("@Ez_Pay")?.ToString(CultureInfo.InvariantCulture);
				// The invariant culture keeps the format fixed, so 1234.5 becomes "1234.5" even
				// where the current culture writes decimals with a comma.
				res.Total_W = dynamicParameters.Get<decimal?>("@Total_W")?.ToString(CultureInfo.InvariantCulture);
				res.R2T_Bim = dynamicParameters.Get<decimal?>("@R2T_Bim")?.ToString(CultureInfo.InvariantCulture);
				// Dapper strips a leading @ when it looks up names, so "@R2T_Bh" finds the output
				// registered as "R2T_Bh". The same holds for R_Mam and Friday.
				res.R2T_Bh = dynamicParameters.Get<decimal?>("@R2T_Bh")?.ToString(CultureInfo.InvariantCulture);
				res.R2T_Abs = dynamicParameters.Get<decimal?>("@R2T_Abs")?.ToString(CultureInfo.InvariantCulture);
				res.R_Mam = dynamicParameters.Get<decimal?>("@R_Mam")?.ToString(CultureInfo.InvariantCulture);
				res.Holiday_W = dynamicParameters.Get<decimal?>("@Holiday_W")?.ToString(CultureInfo.InvariantCulture);
				res.R2T_Este = dynamicParameters.Get<decimal?>("@R2T_Este")?.ToString(CultureInfo.InvariantCulture);
				res.Shabkari = dynamicParameters.Get<decimal?>("@Shabkari")?.ToString(CultureInfo.InvariantCulture);
				res.Counter4 = dynamicParameters.Get<decimal?>("@Counter4")?.ToString(CultureInfo.InvariantCulture);
				res.Counter5 = dynamicParameters.Get<decimal?>("@Counter5")?.ToString(CultureInfo.InvariantCulture);
				res.Counter6 = dynamicParameters.Get<decimal?>("@Counter6")?.ToString(CultureInfo.InvariantCulture);
				res.Timer4 = dynamicParameters.Get<decimal?>("@Timer4")?.ToString(CultureInfo.InvariantCulture);
				res.Timer5 = dynamicParameters.Get<decimal?>("@Timer5")?.ToString(CultureInfo.InvariantCulture);
				res.Timer6 = dynamicParameters.Get<decimal?>("@Timer6")?.ToString(CultureInfo.InvariantCulture);
				res.Friday = dynamicParameters.Get<decimal?>("@Friday")?.ToString(CultureInfo.InvariantCulture);
				// Pers_No is copied from the argument, not read from the procedure.
				res.Pers_No = persNumber;
			}
			return res;
		}
	}
}
