/*
 * Reads and writes grade rows through Dapper, using SQL templates, filter building, sort columns
 * and validation that come from the base class. Search and GetCount build the same filter clause
 * from the paging request under the alias grd, so a page and its total count select the same rows.
 * Search also adds ordering and, when paging is on, a row-number window. Insert and Update
 * validate the entity before opening a connection. Every method opens and disposes its own
 * connection on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MD.PersianDateTime;
using System.Data.SqlClient;
using System.Data;
using Dapper;
using Dalnoro.Data.Assets;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    public class GradeRepository : GradeBaseRepository, IGradeRepository
    {
        public GradeRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        /// <summary>
        /// With a null request, the plain select runs with empty where and order-by text and no
        /// parameters, so every row is returned.
        /// </summary>
        public List<NewGrade> Search(PagingData<GradeFilter, GradeSortEnumeration> searchInfo)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                string sqlCommand;
                if (searchInfo != null)
                {
                    var whereClause = BuildFilterClause(searchInfo.Filter, "grd");
                    var orderByClause = searchInfo.GetSortStatement(SortColumns, String.Empty);
                    var rowNumberOrderByClause = searchInfo.GetRowNumberStatement("tmp", " RowNumber  ");
                    // IsPaged picks the template; the paged one takes a third argument, the
                    // row-number ordering over the tmp derived set.
                    sqlCommand = searchInfo.IsPaged()
                        ? String.Format(CommandSelectWithPaging, whereClause, orderByClause, rowNumberOrderByClause)
                        : String.Format(CommandSelect, whereClause, orderByClause);
                }
                else
                {
                    sqlCommand = String.Format(CommandSelect, String.Empty, String.Empty);
                }

                // Buffering is turned off, so rows stream from the reader; ToList inside the using
                // drains them before the connection is disposed.
                return conn.Query<NewGrade>(sqlCommand, searchInfo != null ? searchInfo.GetParameters() : null, null, false,
                    _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }
        }

        public int GetCount(PagingData<GradeFilter, GradeSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                var whereClause = BuildFilterClause(searchInfo.Filter, "grd");
                using (var conn = _connectionFactory.GetConnection())
                {
                    // Unlike Search, the filter object itself supplies the parameter values here.
                    return conn.ExecuteScalar<int>(String.Format(CommandSelectCount, whereClause), searchInfo.Filter,
                        null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
            using (var conn = _connectionFactory.GetConnection())
            {
                return conn.ExecuteScalar<int>(String.Format(CommandSelectCount, String.Empty), null, null,
                    _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }

        public void Insert(NewGrade entity)
        {
	        // If validation throws, no connection is opened.
	        ValidateGrade(entity);
            using (var conn = _connectionFactory.GetConnection())
            {
                conn.Execute(CommandInsert, entity, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }

        public void Update(NewGrade entity)
        {
	        ValidateGrade(entity);
            using (var conn = _connectionFactory.GetConnection())
            {
                conn.Execute(CommandUpdate, entity, null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
            }
        }

        public void Delete(int gradeNumber)
        {
            using (var conn = _connectionFactory.GetConnection())
            {
                // Dapper binds the anonymous object's GradeNumber property by name.
                conn.Execute(CommandDelete, new { GradeNumber = gradeNumber }, null, _connectionFactory.GetCommandTimeout(),
                    CommandType.Text);
            }
        }
    }
}
