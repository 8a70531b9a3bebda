/*
 * Holds the INSERT statement and column names for the TimeRecords table, together with the
 * connection factory that derived repositories run it through.
 */
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
	public abstract class TimeRecordsBaseRepository
	{
		#region Fields
		protected IConnectionFactory ConnectionFactory;
		#endregion

		#region Columns
		internal const string ColumnCardNo = "CardNo";
		internal const string ColumnDeviceCode = "DeviceCode";
		internal const string ColumnYear = "Year";
		internal const string ColumnMonth = "Month";
		internal const string ColumnDay = "Day";
		internal const string ColumnHour = "Hour";
		internal const string ColumnMinute = "Minute";
		internal const string ColumnStatus = "Status";
		#endregion

		#region Queries
		/// <summary>
		/// Parameters are filled by name from the object passed with the command. That object needs
		/// CardNo, DeviceCode, Year, Month, Day, Hour, Minute and Status members, and a time is
		/// stored split into separate year-to-minute columns.
		/// </summary>
		protected const string InnerInsert = " INSERT INTO\t[dbo].[TimeRecords]\n" +
			" ( \n" +
			"   [CardNo]\n" +
			" , [DeviceCode]\n" +
			" , [Year]\n" +
			" , [Month]\n" +
			" , [Day]\n" +
			" , [Hour]\n" +
			" , [Minute]\n" +
			" , [Status]\n" +
			" ) \n" +
			"   VALUES\n" +
			" ( \n" +
			"   @CardNo\n" +
			" , @DeviceCode\n" +
			" , @Year\n" +
			" , @Month\n" +
			" , @Day\n" +
			" , @Hour\n" +
			" , @Minute\n" +
			" , @Status\n" +
			" ) ";
		#endregion

		protected TimeRecordsBaseRepository(IConnectionFactory connectionFactory)
		{
			this.ConnectionFactory = connectionFactory;
		}
	}
}
