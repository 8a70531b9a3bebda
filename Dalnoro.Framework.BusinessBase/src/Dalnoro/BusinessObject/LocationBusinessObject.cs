/*
 * Reads and writes rows of the Locations table and the EmpLocs table that links employees to
 * locations, using Dapper over the SqlConnection held by the base class. GetAll and GetCount share
 * GetLocationQuery, which turns a LocationFilter into AND clauses that follow a fixed "WHERE 1 =
 * 1" head and adds the title parameter to the Dapper parameters. Delete clears a location's
 * EmpLocs rows before removing the location. InsertEmpLoc replaces the EmpLocs rows of each
 * location it is given. Every command is plain text with a 120-second timeout.
 */
using Dapper;
using Dalnoro.Data;
using Dalnoro.Common;
using Dalnoro.Framework.BusinessBase.Shared.BusinessObject;
using Dalnoro.SharedConcepts.Dto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    public class  LocationBusinessObject : SharedBaseBusinessObject
    {
        #region Columns

        private const string IdColumn = "Id";
        private const string TitleColumn = "Title";
        private const string IsCircleColumn = "IsCircle";
        private const string RadiusColumn = "Radius";
        private const string PointsColumn = "Points";
        private const string IsActiveColumn = "IsActive";

        private const string AsIdColumn = "[Id] AS Id";
        private const string AsTitleColumn = "[Title] AS Title";
        private const string AsIsCircleColumn = "[IsCircle] AS IsCircle";
        private const string AsRadiusColumn = "[Radius] AS Radius";
        private const string AsPointsColumn = "[Points] AS Points";
        private const string AsIsActiveColumn = "[IsActive] AS IsActive";

        #endregion



        #region RawSqls

        /// <summary>
        /// The head ends in WHERE 1 = 1 so that every filter clause can start with AND, whichever
        /// clauses apply.
        /// </summary>
        readonly string selectAllRawSql = @"SELECT
                                                        [Id] AS Id,
                                                        [Title] AS Title,
                                                        [IsCircle] AS IsCircle,
                                                        [Radius] AS Radius,
                                                        [Points] AS Points,
                                                        [IsActive] AS IsActive
                                                        FROM Locations AS l
                                                        WHERE 1 = 1";

        /// <summary>
        /// Uses the same table and WHERE head as the select, so the filter text from
        /// GetLocationQuery fits both queries.
        /// </summary>
        readonly string selectCountRawSql = @"SELECT Count(*) FROM Locations AS l WHERE 1 = 1";

        /// <summary>
        /// OUTPUT INSERTED.[Id] returns the generated key as a one-value result, which Add reads
        /// with ExecuteScalar.
        /// </summary>
        readonly string insertRawSql = @"INSERT INTO Locations (
                                                        [Title],
                                                        [IsCircle],
                                                        [Radius],
                                                        [Points],
                                                        [IsActive]) OUTPUT INSERTED.[Id] 
                                                        VALUES (
                                                        @Title,
                                                        @IsCircle,
                                                        @Radius,
                                                        @Points,
                                                        @IsActive)";

        readonly string deleteRawSql = @"DELETE FROM Locations WHERE [Id] = @Id";

        readonly string updateRawSql = @"UPDATE Locations SET
                                                           [Title] = @Title,
                                                           [IsCircle] = @IsCircle,
                                                           [Radius] = @Radius,
                                                           [Points] = @Points,
                                                           [IsActive] = @IsActive
                                                           WHERE [Id] = @Id";

        #endregion

    

        #region Constructors

        public LocationBusinessObject(SqlConnection connection) : base(connection)
        {

        }

        #endregion


        #region Methods

        public List<DtoLocation> GetAll(PagingData<LocationFilter, LocationSortEnumeration> pagingData)
        {
            // A null pagingData gives an empty filter, so every location is returned. A non-null
            // pagingData whose Filter is null has the same effect, because GetLocationQuery
            // returns an empty string for a null filter. The paging and sort parts of pagingData
            // are not used here.
            LocationFilter locationFilter=pagingData==null?new LocationFilter():pagingData.Filter;

            var parameters=new DynamicParameters();

            string locationQuery=GetLocationQuery(locationFilter, parameters);

            // The newline keeps the first appended AND clause apart from "1 = 1".
            string finalQuery=selectAllRawSql + " \n " + locationQuery;

            return Connection.Query<DtoLocation>(finalQuery, parameters, commandTimeout: 120, commandType: CommandType.Text).ToList();

        }

        public int GetCount(LocationFilter filter)
        {
            var parameters=new DynamicParameters();

            string locationQuery=GetLocationQuery(filter, parameters);

            string finalQuery=selectCountRawSql + " \n " + locationQuery;

            // The filter is taken directly, so passing null counts every row.
            return Connection.ExecuteScalar<int>(finalQuery, parameters, commandTimeout: 120, commandType: CommandType.Text);

        }

        public DtoLocation Add(DtoLocation location)
        {
            // The scalar is the Id produced by OUTPUT INSERTED. It is set on the passed object,
            // and that same object is returned.
            int insertId=Connection.ExecuteScalar<int>(insertRawSql, location, null, 120, commandType: CommandType.Text);

            location.Id=insertId;
            return location;
        }

        public bool Delete(int id)
        {
            // EmpLocs rows for the location are removed first. This still runs when no Locations
            // row has this id, and in that case the method returns false.
            DeleteEmpLoc(id);

            return Connection.Execute
                (deleteRawSql, new
                {
                    Id=id
                }, null, 120, commandType: CommandType.Text) > 0;
        }

        public bool Update(DtoLocation location)
        {
            // Returns false when no row has the DTO's Id.
            return Connection.Execute(updateRawSql, location, null, 120, CommandType.Text) > 0;
        }

        private string GetLocationQuery(LocationFilter locationFilter, DynamicParameters parameters)
        {
            if(locationFilter==null)
                return string.Empty;

            var query=new StringBuilder();

            // The ids are written into the SQL text as a comma list. For example, Ids 3 and 7 give
            // AND [Id] IN (3, 7).
            if(locationFilter.Ids.IsCollectionNotNullOrEmpty())
            {
                var ids=string.Join(", ", locationFilter.Ids.Select(x => x.ToString()));

                query.Append("AND [Id] IN (" + ids + ")");
            }

            if(locationFilter.Title.IsNotNullOrEmpty())
            {
                query.Append("AND [Title] LIKE @Title ");
                // The title is wrapped in % wildcards, so it matches anywhere in the column. For
                // example, "Gate" finds "North Gate 2".
                parameters.Add("@Title", "%" + locationFilter.Title + "%");
            }

            if(locationFilter.IsCircle!=null)
            {
                // A null value skips this filter. true compares against 1 and false against 0.
                query.Append("AND [IsCircle] = " + (locationFilter.IsCircle.Value ? "1" : "0"));
            }

            if(locationFilter.IsActive!=null)
            {
                query.Append("AND [IsActive] = " + (locationFilter.IsActive.Value ? "1" : "0"));
            }
            if (locationFilter.EmpNo!=null)
            {
                // Once filled in, this reads AND [Id] IN (SELECT el.[LocId] FROM EmpLocs AS el
                // WHERE el.[EmpNo] = n AND (GETDATE() BETWEEN el.[StartDateTime] AND
                // el.[EndDateTime] OR el.[StartDateTime] IS NULL OR el.[EndDateTime] IS NULL)). It
                // keeps locations where employee n has a link that covers the current time or has
                // an open start or end.
                query.Append("AND {0} IN (SELECT {1}.{2} FROM {3} WHERE {4}.{5} = {6} AND (GETDATE() BETWEEN {7}.{8} AND {9}.{10} OR {11}.{12} IS NULL OR {13}.{14} IS NULL))".Format
                    (
                    "[Id]",
                    "el",
                    "[LocId]",
                    "EmpLocs AS el",
                    "el",
                    "[EmpNo]",
                    locationFilter.EmpNo,
                    "el",
                    "[StartDateTime]",
                    "el",
                    "[EndDateTime]",
                    "el",
                    "[StartDateTime]",
                    "el",
                    "[EndDateTime]"
                    ));
            }

            return query.ToString();
        }


        /// <summary>
        /// A null or empty list does nothing and leaves existing links untouched.
        /// </summary>
        public void InsertEmpLoc(List<DtoEmpLoc> employeeLocations)
        {
            if (employeeLocations.IsCollectionNullOrEmpty())
            {
                return;
            }

            // Existing links are deleted for each distinct LocId before invalid entries are
            // dropped. So a location whose only entries have EmpNo 0 ends up with no links at all,
            // and callers can clear a location this way.
            foreach (var locId in employeeLocations.Select(x => x.LocId).Distinct())
            {
                DeleteEmpLoc(locId);
            }

            // Entries are removed from the caller's own list, so after the call it holds only the
            // rows that were inserted.
            employeeLocations.RemoveAll(x => x.EmpNo <= 0 || x.LocId <= 0);

            if (employeeLocations.IsCollectionNullOrEmpty())
            {
                return;
            }

            // All remaining entries go into a single multi-row INSERT statement.
            var query=new StringBuilder("INSERT INTO EmpLocs(EmpNo, LocId, StartDateTime, EndDateTime) VALUES");
            foreach (var tLoc in employeeLocations)
            {
                // ToSqlValue supplies the SQL text for each date. That text is placed into the
                // statement rather than passed as a parameter.
                var startString = tLoc.StartDateTime.ToSqlValue();
                var endString = tLoc.EndDateTime.ToSqlValue();

                query.Append(" ({0}, {1}, {2}, {3}),".Format(tLoc.EmpNo, tLoc.LocId, startString, endString));
            }

            // Drops the trailing comma left after the last row. For example, " (5, 2, a, b), (6,
            // 2, c, d)," becomes " (5, 2, a, b), (6, 2, c, d)".
            query.Remove(query.Length - 1, 1);

            Connection.Execute(query.ToString(), commandTimeout: 120, commandType: CommandType.Text);
        }

        /// <summary>
        /// Removes every employee link for one location. Delete and InsertEmpLoc both call it.
        /// </summary>
        public void DeleteEmpLoc(int locId)
        {
            string query=StringExtensions.Format("DELETE FROM EmpLocs WHERE {0} = {1}", "[LocId]", locId);

            Connection.Execute(query.ToString(), commandTimeout: 120, commandType: CommandType.Text);
        }

        /// <summary>
        /// Returns every EmpLocs row for the given locations, whatever their dates. A null or empty
        /// list returns an empty list without running a query.
        /// </summary>
        public List<DtoEmpLoc> GetLocationAuthorizedEmployee(List<int> locIds)
        {
            if (locIds.IsCollectionNullOrEmpty())
            {
                return new List<DtoEmpLoc>();
            }

            var query = new StringBuilder("SELECT * FROM EmpLocs WHERE [LocId] IN (" + string.Join(",", locIds) + ")");

            return Connection.Query<DtoEmpLoc>(query.ToString(), commandTimeout: 120, commandType: CommandType.Text).ToList();
        }
        #endregion
    }
}
