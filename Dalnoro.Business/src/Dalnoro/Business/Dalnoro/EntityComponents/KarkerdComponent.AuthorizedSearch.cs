using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using LinqKit;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using ServiceShared;
using ServiceShared.ServiceLayerShared;
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
	public partial class KarkerdComponent : BaseComponent 
    {
		#region Get Data Table
        /// <summary>
        /// گرفتن جدول حضور و غیاب قبل اسفند 91
        /// </summary>
        /// <param name="predicate">جستوجو برای پرسنل</param>
        /// <param name="startYear">سال از</param>
        /// <param name="startMonth">ماه از</param>
        /// <param name="endYear">سال تا</param>
        /// <param name="endMonth">ماه تا</param>
        public DataTable GetFormerAttendanceTable(ServicePredicateBuilder<EmployeeSummaryInformation> predicate,
            int startYear, int startMonth, int endYear, int endMonth)
        {
            using (var employeeComponent = new EmployeeComponent(this.Database, this.SharedParameter))
            {
                var validEmployeeNumbers =
                    employeeComponent.QuerySummaries(predicate)
                                     .Select(row => row.Emp_No)
                                     .ToList();
                // When no employee matches, the result is null, not an empty table, so callers
                // must check for null.
                if (validEmployeeNumbers.IsCollectionNullOrEmpty())
                {
                    return null;
                    /* این حالت خودش به تنهایی حالت خاصی است. 
                     * و این حالت را نباید در دالهای حالت خاص در نظر گرفت.*/
                }
                var karkerdTable = new DataTable();
                karkerdTable.TableName = "KarkerdDayStatus";
                // Year and month are packed as yyyymm, so 1391/11 becomes 139111 and a range
                // spanning years compares as plain integers.
                int startYearMonthInt = startYear * 100 + startMonth;
                int endYearMonthInt = endYear * 100 + endMonth;
                var employeeNos = string.Join(",", validEmployeeNumbers);
                var sqlQuery = string.Format(SelectDailyDaysSql, 
                    startYearMonthInt, endYearMonthInt, employeeNos);
                // The adapter opens and closes this separate connection itself, so the EF
                // connection's state is never touched.
                using (var connection = new SqlConnection(this.Database.Database.Connection.ConnectionString))
                using (var sqlAdapter = new SqlDataAdapter(sqlQuery, connection))
                {
                    sqlAdapter.Fill(karkerdTable);
                }
                // Clone copies only the columns, so rows can be re-added in a chosen order.
                var completedDataTable = karkerdTable.Clone();
                // Rows come out grouped by employee in the order of validEmployeeNumbers, each
                // group sorted by Year then Month. Rows whose Emp_No is not in that list are not
                // copied.
                foreach (var employeeNo in validEmployeeNumbers)
                {
                    var dataRows = karkerdTable.Select(string.Format("Emp_No = {0}", employeeNo), "Year, Month");
                    for (int i = 0; i < dataRows.Length; i++)
                    {
                        var dataRow = dataRows[i];
                        completedDataTable.Rows.Add(dataRow.ItemArray);
                    }
                }
                return completedDataTable;
            }
        }
		#endregion

		#region کارکرد
		
		public List<global::Dalnoro.Data.Karkerd> PublicSearchForCurrentUserAuthorizedKarkerd(ServicePredicateBuilder<Karkerd> predicate)
        {
            // Applies the same access rules as the count, so the list and the count agree.
            return this.BuildAuthorizedKarkerdQuery(predicate).ToList();
        }

        public int PublicSearchForCurrentUserAuthorizedKarkerdCount(ServicePredicateBuilder<Karkerd> predicate)
        {
            return this.BuildAuthorizedKarkerdQuery(predicate).Count();
        }

        //هرکس فقط کارکرد خودش را.
        //در میان کارکرد خود نیز هرکس فقط کارکرد را می بیند که که سطح دسترسی اش در جدول خودش اجازه می دهد.
        //از اینجا به بعد اعمال سطح دسترسی کاربر جاری. و رکوردهایی را که قابل دسترس او نیستند به بنبست میدهیم.
        internal IQueryable<Karkerd> BuildAuthorizedKarkerdQuery(ServicePredicateBuilder<Karkerd> predicate)
        {
            //EmployeeComponent از این لحاظ که این کامپوننت قبلا دیده شده لازم نیست همواره در زیر چک بشود. ولی اگر چک شود ضرر که نکرده است.
            if (predicate == null)
            {
                // A null predicate is rejected rather than read as "no filter".
                throw new InputParameterValidationException(OperationResultStatus.QueryIsInvalid);
            }
            var userId = this.SharedParameter.UserSerial;
            // Without a current user, access cannot be applied, so the call fails.
            if (userId == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.UserNotSelected);
            }
            using (var employeeComponent = new EmployeeComponent(this.Database, this.SharedParameter))
            {
                // This filter lets every row through; any narrowing to what the current user may
                // see comes only from QueryEmployees.
                Expression<Func<Employee, bool>> separateCurrentUser = row => true;
                var employeeNumberList = employeeComponent.QueryEmployees(separateCurrentUser, null)
                                                           .Select(employee => employee.Emp_No)
                                                           .ToList();
                // With no visible employees, an empty query is returned and no database search is
                // made.
                if (employeeNumberList.IsCollectionNullOrEmpty())
                {
                    return Enumerable.Empty<Karkerd>().AsQueryable();
                }
                // This changes the caller's predicate in place. Each call adds another IsIn
                // condition to the same Criteria.
                predicate.Criteria = predicate.Criteria.And(entity => entity.Emp_No, OperatorEnum.In, employeeNumberList);
                return this.Database.Karkerds.Search(predicate);
            }
        }

        internal IQueryable<Karkerd> SearchKarkerds(Expression<Func<Karkerd, bool>> predicate, List<string> includes = null)
        {
            // Expand inlines LinqKit Invoke calls so Entity Framework can translate the expression
            // to SQL.
            return this.Database.Karkerds.Search(predicate.Expand(), includes);
        }
		#endregion
	}
}
