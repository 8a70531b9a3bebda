/*
 * Reads and writes rows of the EmpNots table through Dapper, using SQL text from
 * EmpNotesBaseRepository and the connection factory that base class stores. Each method opens its
 * own connection from the factory, runs one command with the factory's timeout, and disposes the
 * connection before returning. The two lookups splice the given numbers into an IN list rather
 * than binding them. They return an empty list without touching the database when the input is
 * empty.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Dalnoro;


namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// Provides methods to perform CRUD operation on EmpNots table and manage EmpNot objects.
    /// </summary>
    public class EmpNotRepository : EmpNotesBaseRepository, IEmpNotRepository
    {
        #region Constructors
        
		public EmpNotRepository(IConnectionFactory connectionFactory)
			: base(connectionFactory)
        {
        }
        
		#endregion

        #region CRUD Operations

		/// <summary>
		/// Dapper runs CommandInsert once per element, binding each element's Emp_No and
		/// NotificationId by name.
		/// </summary>
		public void Insert(List<NewEmpNot> entities)
        {
            using (var conn = _connectionFactory.GetOpenConnection())
            {
                conn.Execute(CommandInsert, entities, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
       
		public void Delete(List<int> ids)
        {
            using (var conn = _connectionFactory.GetOpenConnection())
            {
                conn.Execute(CommandDelete, new { Ids = ids}, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }
        
        #endregion

		#region Inquiry

		public List<NewEmpNot> GetEmpNotesByEmployeeNumber(List<long> employeeNumbers)
		{
			// Without this return, an empty join would leave IN ( ) with nothing inside, which SQL
			// Server rejects.
			if (employeeNumbers.Count == 0)
				return new List<NewEmpNot>();

			// For employee numbers 12 and 40 this yields " 12, 40", so the WHERE clause reads
			// [Emp_No] IN ( 12, 40).
			var containsParam = " " + string.Join(", ", employeeNumbers.Select(s => $"{s}"));

			string commandText = String.Format(CommandSelectForEmployee, containsParam);

			using (var conn = _connectionFactory.GetOpenConnection())
			{
				return conn.Query<NewEmpNot>(commandText, null, null, false, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
			}
		}

		public List<NewEmpNot> GetEmpNotesByNotification(List<int> notificationIds)
		{
			if (notificationIds.Count == 0)
				return new List<NewEmpNot>();

			// Same shape as the employee lookup: ids 3 and 7 give [NotificationId] IN ( 3, 7).
			var containsParam = " " + string.Join(", ", notificationIds.Select(s => $"{s}"));

			string commandText = String.Format(CommandSelectForNotification, containsParam);

			using (var conn = _connectionFactory.GetOpenConnection())
			{
				return conn.Query<NewEmpNot>(commandText, null, null, false, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
			}
		}

		#endregion
	}
}
