/*
 * Keeps the SQL text and helpers that repositories for the DeviceSpecialCards table share, plus
 * the connection factory they work through. A static map turns sort choices into bracketed column
 * names, and BuildWhereClause turns a filter into a string of " AND ..." conditions. The templates
 * take numbered placeholders: {0} in the count, select and paged select templates takes the output
 * of BuildWhereClause, which is placed after "WHERE 1 = 1". In the select template {1} takes the
 * order-by text. In the paged template {1} goes inside ROW_NUMBER() OVER and {2} filters the
 * numbered rows.
 */
#region Using

using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.Common;

#endregion

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Abstract, so it is only used through derived repositories, which reach the protected
    /// templates and factory and the internal helpers.
    /// </summary>
    public abstract class DeviceSpecialCardBaseRepository
    {
        #region Fields

        /// <summary>
        /// Stored exactly as passed. The constructor does no null check, so a null factory only
        /// shows up when a derived class uses it.
        /// </summary>
        protected readonly IConnectionFactory _connectionFactory;

        #endregion

        #region Ctor
        /// <summary>
        /// Protected, so only derived repositories can call it.
        /// </summary>
        protected DeviceSpecialCardBaseRepository(IConnectionFactory connectionFactory)
        {
            _connectionFactory = connectionFactory;
        }

        #endregion

        #region Sort Dictionary

        /// <summary>
        /// Runs once, before the first use of SortColumnNames, so the map is filled before any
        /// query reads it.
        /// </summary>
        static DeviceSpecialCardBaseRepository()
        {
            Dictionary<DeviceSpecialCardSortEnumeration, string> sortDictionary =
                new Dictionary<DeviceSpecialCardSortEnumeration, string>();
            // The values carry square brackets but no table alias, so they can go straight into an
            // ORDER BY.
            sortDictionary.Add(DeviceSpecialCardSortEnumeration.Id, "[Id]");
            sortDictionary.Add(DeviceSpecialCardSortEnumeration.DeviceNumber, "[DeviceNumber]");
            // The enum name and the column name differ here: EmployeeNumber sorts on the Emp_No
            // column.
            sortDictionary.Add(DeviceSpecialCardSortEnumeration.EmployeeNumber, "[Emp_No]");

            SortColumnNames = sortDictionary;
        }
        /// <summary>
        /// Holds only the three entries added above. Reading any other enum value through the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary<DeviceSpecialCardSortEnumeration, string> SortColumnNames;
        #endregion


        #region Search-SQL builder
        internal static string BuildWhereClause(DeviceSpecialCardFilter filter, string tableAlias)
        {
            StringBuilder searchPart = new StringBuilder();
            if (filter != null)
            {
                // A condition is added only when the helper reports the collection as non-empty.
                // Otherwise that criterion places no limit on the rows.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.Ids))
                    searchPart.Append(" AND " + tableAlias + ".[Id] IN  @Ids");
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.DeviceNumbers))
                    searchPart.Append(" AND " + tableAlias + ".[DeviceNumber] IN  @DeviceNumbers");
                if (CollectionHelper.IsCollectionNotNullOrEmpty(filter.EmployeeNumbers))
                {
                    // Employee numbers are written into the SQL text as literals rather than bound
                    // as a parameter. For example, [5, 9] becomes " AND dsc.[Emp_No] IN  ( 5, 9
                    // )", which depends on each number's ToString output.
                    string empIds = string.Join(", ", filter.EmployeeNumbers.Select(id => id.ToString()));
                    searchPart.Append(" AND " + tableAlias + ".[Emp_No] IN  ( " + empIds + " )");
                }
                // A null value means no condition. Any set value, including false, filters on that
                // exact value.
                if (filter.Unauthorized != null)
                    searchPart.Append(" AND " + tableAlias + ".[Unauthorized] = @Unauthorized");
                if (filter.WithoutFp != null)
                    searchPart.Append(" AND " + tableAlias + ".[WithoutFP] = @WithoutFp");
            }

            // With no criteria this is empty, and "WHERE 1 = 1" then returns all rows.
            return searchPart.ToString();
        }

        #endregion
        #region SQL Builder-CONSTANTS

        //SQL Select Column Names
        internal const string IdColumn = "Id";
        /// <summary>
        /// These names are both the result aliases and the column names, so reading code can use
        /// them to look up fields by name.
        /// </summary>
        internal const string EmpNoColumn = "Emp_No";
        internal const string DeviceNumberColumn = "DeviceNumber";
        internal const string PasswordColumn = "Password";
        internal const string WithoutFingerPrintColumn = "WithoutFP";
        internal const string UnauthorizedColumn = "Unauthorized";
        internal const string FingerPrintColumn = "FingerPrint";
        internal const string FaceColumn = "Face";


        //SQL Select Field Definition
        internal const string ProjectedIdColumn = "[Id] AS " + IdColumn;
        /// <summary>
        /// Each projection gives "[Column] AS Alias", matching the lines written out in the select
        /// templates below.
        /// </summary>
        internal const string ProjectedEmpNoColumn = "[Emp_No] AS " + EmpNoColumn;
        internal const string ProjectedDeviceNumberColumn = "[DeviceNumber] AS " + DeviceNumberColumn;
        internal const string ProjectedPasswordColumn = "[Password] AS " + PasswordColumn;
        internal const string ProjectedWithoutFingerPrintColumn = "[WithoutFP] AS " + WithoutFingerPrintColumn;
        internal const string ProjectedUnauthorizedColumn = "[Unauthorized] AS " + UnauthorizedColumn;
        internal const string ProjectedFingerPrintColumn = "[FingerPrint] AS " + FingerPrintColumn;
        internal const string ProjectedFaceColumn = "[Face] AS " + FaceColumn;


        //SQL Select For COUNT
        protected const string CommandSelectCount = " SELECT\t\t COUNT(1) \n" +
                                                    "\tFROM [dbo].[DeviceSpecialCards] AS dsc\n" +
                                                    " \tWHERE  1 = 1\t\t\t\n" +
                                                    "\t\t\t{0}\t-- Search\t\t\t";

        //SQL Select
        protected const string CommandSelect = " SELECT\t\t\n" +
                                               "   [Id] AS Id\n" +
                                               " , [Emp_No] AS Emp_No\n" +
                                               " , [DeviceNumber] AS DeviceNumber\n" +
                                               " , [Password] AS Password\n" +
                                               " , [WithoutFP] AS WithoutFP\n" +
                                               " , [Unauthorized] AS Unauthorized\n" +
                                               " , [FingerPrint] AS FingerPrint\n" +
                                               " , [Face] AS Face\n" +
                                               " \tFROM [dbo].[DeviceSpecialCards] AS dsc\n" +
                                               " \tWHERE  1 = 1\t\t\t\n" +
                                               " \t{0}\t-- Search\t\t\t\n" +
                                               "  {1}\t-- Order By\t\t\t";

        //SQL Select With Paging
        protected const string CommandSelectWithPaging = " SELECT \t\t\n" +
                                                         "   tmp.[Id] AS Id\n" +
                                                         " , tmp.[Emp_No] AS Emp_No\n" +
                                                         " , tmp.[DeviceNumber] AS DeviceNumber\n" +
                                                         " , tmp.[Password] AS Password\n" +
                                                         " , tmp.[WithoutFP] AS WithoutFP\n" +
                                                         " , tmp.[Unauthorized] AS Unauthorized\n" +
                                                         " , tmp.[FingerPrint] AS FingerPrint\n" +
                                                         " , tmp.[Face] AS Face\n" +
                                                         "  FROM\t\t\t\n" +
                                                         " \t\t(\t\t\t\n" +
                                                         " \t\t\tSELECT\tROW_NUMBER() OVER ({1}) AS  RowNumber  \n" +
                                                         " ,[Id] AS Id\n" +
                                                         " ,[Emp_No] AS Emp_No\n" +
                                                         " ,[DeviceNumber] AS DeviceNumber\n" +
                                                         " ,[Password] AS Password\n" +
                                                         " ,[WithoutFP] AS WithoutFP\n" +
                                                         " ,[Unauthorized] AS Unauthorized\n" +
                                                         " ,[FingerPrint] AS FingerPrint\n" +
                                                         " ,[Face] AS Face\n" +
                                                         " \t\t\tFROM [dbo].[DeviceSpecialCards] AS dsc\n" +
                                                         " \t\t\tWHERE  1 = 1\t\t\t\n" +
                                                         " \t\t\t{0}\t-- Search\t\t\t\n" +
                                                         " \t\t) tmp\t\t\t\t\t\t\n" +
                                                         "  {2}\t-- Paging\t\t\t\t\t";

        /// <summary>
        /// The seven placeholders follow the column order Emp_No, DeviceNumber, Password,
        /// WithoutFP, Unauthorized, FingerPrint, Face. Id is not among them. Whatever is passed is
        /// inserted as is, so each argument must already be valid SQL, such as a parameter name.
        /// </summary>
        protected const string CommandInsert = " INSERT INTO \t\t[dbo].[DeviceSpecialCards]\n" +
                                               " (\n" +
                                               "   [Emp_No]\n" +
                                               " , [DeviceNumber]\n" +
                                               " , [Password]\n" +
                                               " , [WithoutFP]\n" +
                                               " , [Unauthorized]\n" +
                                               " , [FingerPrint]\n" +
                                               " , [Face]\n" +
                                               " )\n" +
                                               " VALUES\n" +
                                               " (\n" +
                                               "   {0}\n" +
                                               " , {1}\n" +
                                               " , {2}\n" +
                                               " , {3}\n" +
                                               " , {4}\n" +
                                               " , {5}\n" +
                                               " , {6}\n" +
                                               " )";


        /// <summary>
        /// Private, so only this class can use it. It has the same slot order as CommandUpdate, but
        /// each slot takes a complete value: {0}–{4} set the fields, and {5} and {6} pick the row
        /// by device number and employee number. Unlike CommandUpdate, it does not add column names
        /// after the slots.
        /// </summary>
        private const string CommandUpdateWithFp = "UPDATE DeviceSpecialCards\t\t\n" +
                                                   " SET \t\t\t\t\t\n" +
                                                   " Password = {0},\t\t\n" +
                                                   " WithoutFP = {1},     \n" +
                                                   " Unauthorized = {2},\t\n" +
                                                   " FingerPrint = {3},\t\n" +
                                                   " Face\t= {4}\t\t\t\n" +
                                                   "WHERE DeviceNumber = {5} AND Emp_No = {6}        ";

        //SQL Update
        protected const string CommandUpdate = " UPDATE\t\t[dbo].[DeviceSpecialCards]\n" +
                                               " SET \n" +
                                               "   [Password] = {0}Password\n" +
                                               " , [WithoutFP] = {1}WithoutFP\n" +
                                               " , [Unauthorized] = {2}Unauthorized\n" +
                                               " , [FingerPrint] = {3}FingerPrint\n" +
                                               " , [Face] = {4}Face\n" +
                                               " WHERE [DeviceNumber]= {5}\n" +
                                               "\tAND [Emp_No]= {6}";

        //SQL Delete
        protected const string CommandDelete = " DELETE FROM\t\t[dbo].[DeviceSpecialCards]\n" +
                                               " WHERE [DeviceNumber]= {0}\n" +
                                               "\tAND [Emp_No]= {1}";
        /// <summary>
        /// Private, with the same shape as CommandDelete: {0} is the device number and {1} the
        /// employee number. Both must match for a row to be removed.
        /// </summary>
        private const string CommandDeleteByEmpNo = "DELETE FROM DeviceSpecialCards\t\n" +
                                                    "WHERE DeviceNumber = {0} AND Emp_No = {1}";

        #endregion


    }
}
