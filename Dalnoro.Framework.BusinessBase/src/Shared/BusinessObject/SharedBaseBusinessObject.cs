namespace Dalnoro.Framework.BusinessBase.Shared.BusinessObject
{ 
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;

public class SharedBaseBusinessObject
{
	protected SqlConnection Connection;

	/// <summary>
	/// The command timeout, in seconds, of the queries run on Connection; null is the provider's default.
	/// </summary>
	protected int? CommandTimeout;

	/// <summary>
	/// Passed as Dapper's buffered flag: the rows are read in full before the query returns.
	/// </summary>
	protected bool IsSpExecute = true;

	protected string currentCultureName=string.Empty;

	protected string currentUiCultureName=string.Empty;

	public SharedBaseBusinessObject (SqlConnection connection)
	{
	Connection=connection;
	}

	/// <summary>
	/// The transaction begun on Connection by BeginTransaction, until Commit.
	/// </summary>
	protected SqlTransaction Transaction;

	/// <summary>
	/// Opens Connection unless it is open already.
	/// </summary>
	protected void OpenConnection ()
	{
		if (Connection.State != System.Data.ConnectionState.Open)
			Connection.Open ();
	}

	/// <summary>
	/// Throws when Connection has been disposed (a disposed SqlConnection has lost its connection string).
	/// </summary>
	protected void CheckDispose ()
	{
		if (Connection != null && string.IsNullOrEmpty (Connection.ConnectionString))
			throw new System.ObjectDisposedException (GetType ().Name);
	}

	/// <summary>
	/// Throws when the business object was given no connection.
	/// </summary>
	protected void CheckConnection ()
	{
		if (Connection == null)
			throw new System.InvalidOperationException (GetType ().Name + " has no connection.");
	}

	protected void BeginTransaction ()
	{
		Transaction = Connection.BeginTransaction ();
	}

	protected void Commit ()
	{
		Transaction.Commit ();
		Transaction = null;
	}
	 public string CreatePaging (string sql, string sortValue, int pageNumber, int pageSize)
        {
            return string.Concat(new[]
            {
                "select * from (SELECT ROW_NUMBER() OVER ( ",
                sortValue,
                " ) AS RowNum,dt.* From(",
                sql,
                ") dt)dtp  ", string.Format("WHERE dtp.RowNum BETWEEN {0} AND {1}", (pageNumber*pageSize)+1, pageNumber*pageSize + pageSize)
            });
        }

	public  string InsertCommand (string tableNameAndAcc, string InsertFields, string InsertValues)
	{
		return string.Concat (new[]
		{
			"INSERT INTO ",
			tableNameAndAcc,
			" (",
			InsertFields,
			") VALUES (",
			InsertValues,
			")"
		});
	}
	public static string UpdateCommand (string tableNameAndAcc, string updateSet, string whereClause)
	{
		return string.Concat (new[]
		{
			"UPDATE ",
			tableNameAndAcc,
			" SET ",
			updateSet,
			" WHERE ", 
			string.IsNullOrWhiteSpace (whereClause) ? "1 = 1" : whereClause  
		});
	}
	public static string DeleteCommand (string tableName, string whereClause)
	{
		return string.Concat (new[]
		{
			"DELETE FROM ",
			tableName,
			" WHERE ", 
			string.IsNullOrWhiteSpace (whereClause) ? "1 = 1" : whereClause  
		});
	}
	public void GetCurrentCulture ()
	{
		currentCultureName = Thread.CurrentThread.CurrentCulture.Name;
		currentUiCultureName = Thread.CurrentThread.CurrentUICulture.Name;
	}
	public void SetEnglishCulture ()
	{
		Thread.CurrentThread.CurrentCulture = new CultureInfo ("en-US");
		Thread.CurrentThread.CurrentUICulture = new CultureInfo ("en-US");
	}
	public void ResetCurrentCulture ()
	{
		Thread.CurrentThread.CurrentCulture = new CultureInfo (string.IsNullOrWhiteSpace (currentCultureName) ? "fa-IR" : currentCultureName);
		Thread.CurrentThread.CurrentUICulture = new CultureInfo (string.IsNullOrWhiteSpace (currentUiCultureName) ? "fa-IR" : currentUiCultureName);
  		currentUiCultureName = string.Empty;
  		currentCultureName = string.Empty;
	}
}
}
