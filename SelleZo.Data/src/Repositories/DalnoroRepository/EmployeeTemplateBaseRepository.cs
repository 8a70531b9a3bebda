/*
 * Holds the SQL template and the WHERE-clause builder for reading [dbo].[EmployeeTemplate], for
 * use by a derived repository. The derived Search method puts the output of GetSearchClause in
 * slot {0} of SelectCommand and an order clause in slot {1}. It binds the parameter values by name
 * from the filter object, so each @Name written here must match a filter property. The alias
 * passed in must be et, the alias that SelectCommand declares.
 */
using System.Text;
using Dalnoro.Common;
using SelleZo.Data.Classes.Filters;
using SelleZo.Data.Repositories.Assets;

namespace SelleZo.Data.Repositories.DalnoroRepository
{
    public abstract class EmployeeTemplateBaseRepository
    {
        /// <summary>
        /// Set by the constructor; derived classes use it to open connections and to read the
        /// command timeout.
        /// </summary>
        protected IConnectionFactory ConnectionFactory = null;

        internal const string IdColumn = "Id";
        internal const string EmpNoColumn = "EmpNo";
        internal const string EnrollTypeColumn = "EnrollType";
        internal const string TemplateIndexColumn = "TemplateIndex";
        internal const string ProducerNoColumn = "ProducerNo";
        internal const string EnrollStandardColumn = "EnrollStandard";
        internal const string BinaryDataColumn = "BinaryData";
        internal const string CheckSumColumn = "CheckSum";
        internal const string IdSelection = "[Id] AS Id";
        /// <summary>
        /// The stored column is [Emp_No], while the alias and the filter property are EmpNo; every
        /// other selection uses the same name on both sides.
        /// </summary>
        internal const string EmpNoSelection = "[Emp_No] AS EmpNo";
        internal const string EnrollTypeSelection = "[EnrollType] AS EnrollType";
        internal const string TemplateIndexSelection = "[TemplateIndex] AS TemplateIndex";
        internal const string ProducerNoSelection = "[ProducerNo] AS ProducerNo";
        internal const string EnrollStandardSelection = "[EnrollStandard] AS EnrollStandard";
        internal const string BinaryDataSelection = "[BinaryData] AS BinaryData";
        internal const string CheckSumSelection = "[CheckSum] AS CheckSum";
        #region Queries

        /// <summary>
        /// WHERE 1 = 1 lets every appended condition begin with AND and keeps the SQL valid when no
        /// condition is added; the {0} and {1} slots are filled with string.Format.
        /// </summary>
        protected static readonly string SelectCommand = " SELECT\t   \n" +
            "   et.[Id] AS Id\n" +
            " , et.[Emp_No] AS EmpNo\n" +
            " , et.[EnrollType] AS EnrollType\n" +
            " , et.[TemplateIndex] AS TemplateIndex\n" +
            " , et.[ProducerNo] AS ProducerNo\n" +
            " , et.[EnrollStandard] AS EnrollStandard\n" +
            " , et.[BinaryData] AS BinaryData\n" +
            " , et.[CheckSum] AS CheckSum\n" +
            "    FROM [dbo].[EmployeeTemplate] AS et\n" +
            "    WHERE 1 = 1\t\n" +
            "    {0}\t-- Search \n" +
            "    {1}\t-- Order By\t";

        protected EmployeeTemplateBaseRepository(IConnectionFactory connectionFactory)
        {
           ConnectionFactory = connectionFactory;
       }

       protected static string GetSearchClause(NewEmployeeTemplateFilter filter, string employeeTemplateAccName)
        {
            var cmdString = new StringBuilder();

            if (filter != null)
            {
                if (filter.Id.IsCollectionNotNullOrEmpty())
                {
                     cmdString.Append(" AND " + employeeTemplateAccName + ".[Id] IN @Id");
                 }
                 if (filter.EmpNo.IsCollectionNotNullOrEmpty())
                 {
                     // The parameter keeps the property name EmpNo, while the column reference
                     // uses the stored name Emp_No.
                     cmdString.Append(" AND " + employeeTemplateAccName + ".[Emp_No] IN @EmpNo");
                 }
                 if (filter.EnrollType.IsCollectionNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + employeeTemplateAccName + ".[EnrollType] IN @EnrollType");
                 }
                 if (filter.TemplateIndex.IsCollectionNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + employeeTemplateAccName + ".[TemplateIndex] IN @TemplateIndex");
                 }
                 if (filter.ProducerNo.IsCollectionNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + employeeTemplateAccName + ".[ProducerNo] IN @ProducerNo");
                 }
                 if (filter.EnrollStandard.IsCollectionNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + employeeTemplateAccName + ".[EnrollStandard] IN @EnrollStandard");
                 }
                 if (filter.CheckSum.IsCollectionNotNullOrEmpty())
                 {
                     cmdString.Append(" AND " + employeeTemplateAccName + ".[CheckSum] IN @CheckSum");
                 }
            }

            return cmdString.ToString();
        }

        #endregion
    }
}
