/*
 * Reads and writes the employee photo, thumbnail and workflow signature columns of
 * dbo.EmployeeExtendedInfo through Dapper, using the templates and connection factory inherited
 * from the base repository. The three search methods fill a template with a comma list of employee
 * numbers and a sort direction, then map the rows onto a result type. The insert and update
 * methods format one statement per entity, concatenate them into a single batch and run it in one
 * Execute call. Each method opens and disposes its own connection, so no state is kept between
 * calls.
 */
using Dalnoro.Data.Assets;
using Dapper;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.Common;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Text;


namespace Dalnoro.Data.Shared
{
    public class EmployeeExtendedInfoRepository : EmployeeExtendedInfoBaseRepository, IEmployeeExtendedInfoRepository
    {
        #region ctor

        public EmployeeExtendedInfoRepository(IConnectionFactory connectionFactory)
            :base(connectionFactory)
        {
        } 

        #endregion

        #region " ----------------------------------  Select  ---------------------------------- "
        public List<NewEmployeeExtendedInfo> Search(List<long> employeeNumbers, SortTypeEnum? sortType = null)
        {
            using (var connection = _connectionFactory.GetConnection()) {
                // The numbers are joined into the IN list, so [12, 7, 30] gives 12,7,30. The list
                // must hold at least one number, since an empty join leaves nothing inside IN ().
                string safe_employeeNumbers = string.Join(",", employeeNumbers);
                // Only an explicit Desc gives DESC; null or any other value falls back to ASC.
                string safe_sortType = (sortType != null && sortType == SortTypeEnum.Desc) ? "DESC" : "ASC";
                return connection.Query<NewEmployeeExtendedInfo>(
                    string.Format(CommandSelectFull, safe_employeeNumbers, safe_sortType),
                     commandType: CommandType.Text,
                      commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }

        /// <summary>
        /// Follows the same flow as Search, but selects only Emp_No and the signature column and
        /// maps them onto NewEmployeeSignature.
        /// </summary>
        public List<NewEmployeeSignature> SearchSignture(List<long> employeeNumbers, SortTypeEnum? sortType = null)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string safe_employeeNumbers = string.Join(",", employeeNumbers);
                string safe_sortType = (sortType != null && sortType == SortTypeEnum.Desc) ? "DESC" : "ASC";
                return connection.Query<NewEmployeeSignature>(
                    string.Format(CommandSelectSignture, safe_employeeNumbers, safe_sortType),
                     commandType: CommandType.Text,
                      commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }
        /// <summary>
        /// Follows the same flow again, selecting only Emp_No, Img and ThumbnailImg.
        /// </summary>
        public List<NewEmployeeImageAndThumbnail> SearchImag(List<long> employeeNumbers, SortTypeEnum? sortType = null)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                string safe_employeeNumbers = string.Join(",", employeeNumbers);
                string safe_sortType = (sortType != null && sortType == SortTypeEnum.Desc) ? "DESC" : "ASC";
                return connection.Query<NewEmployeeImageAndThumbnail>(
                    string.Format(CommandSelectImage, safe_employeeNumbers, safe_sortType),
                     commandType: CommandType.Text,
                      commandTimeout: _connectionFactory.GetCommandTimeout()).ToList();
            }
        }

        #endregion
        #region " ----------------------------------  Insert  ---------------------------------- "

        public void InsertSignture(List<NewEmployeeSignature> entities)
        {
            // When the helper reports the list as null or empty, the method returns before
            // building any SQL or opening a connection.
            if (CollectionHelper.IsCollectionNullOrEmpty(entities)) return;

            var sqlCommand = new StringBuilder();

            foreach (NewEmployeeSignature entity in entities)
            {
                // Each entity adds one INSERT statement. The leading space in the template
                // separates it from the previous statement's closing parenthesis, so two entities
                // yield ') INSERT INTO ...' within one batch. Both image columns are written as
                // the literal NULL.
                sqlCommand.Append(string.Format(CommandInsert
                    , entity.Emp_No.ToSqlValue()
                    , "NULL"
                    , "NULL"
                    , entity.WF_SignatureImg.ToSqlValue()
                    ));
            }

            using (var connection = _connectionFactory.GetConnection())
            {
                // The whole batch is sent as a single command text on one connection, using the
                // factory's timeout.
                connection.Execute(
                     sqlCommand.ToString(),
                     commandType: CommandType.Text,
                      commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public void InsertImage(List<NewEmployeeImageAndThumbnail> entities)
            {
            if (CollectionHelper.IsCollectionNullOrEmpty(entities)) return;

            var sqlCommand = new StringBuilder();

            foreach (NewEmployeeImageAndThumbnail entity in entities)
            {
                // Mirrors InsertSignture: the image and thumbnail come from the entity, and the
                // signature column is written as NULL.
                sqlCommand.Append(string.Format(CommandInsert
                    , entity.Emp_No.ToSqlValue()
                    , entity.Img.ToSqlValue()
                    , entity.ThumbnailImg.ToSqlValue()
                    , "NULL"
                    ));
            }

            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(
                     sqlCommand.ToString(),
                     commandType: CommandType.Text,
                      commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        #endregion

        #region " ----------------------------------  Update  ---------------------------------- "
        public void UpdateSignture(List<NewEmployeeSignature> entities)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(entities)) return;

            var sqlCommand = new StringBuilder();

            foreach (NewEmployeeSignature entity in entities)
            {
                // The argument order follows the template: {0} is the new signature value and {1}
                // is the employee number in the WHERE clause. Swapping them would write the number
                // into the signature column.
                sqlCommand.Append(string.Format(CommandUpdateSignture
                    , entity.WF_SignatureImg.ToSqlValue()
                    , entity.Emp_No.ToSqlValue()
                    ));
            }
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(
                     sqlCommand.ToString(),
                     commandType: CommandType.Text,
                      commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }

        public void UpdateImage(List<NewEmployeeImageAndThumbnail> entities)
            {
            if (CollectionHelper.IsCollectionNullOrEmpty(entities)) return;

            var sqlCommand = new StringBuilder();

            foreach (NewEmployeeImageAndThumbnail entity in entities)
            {
                // Img fills {0}, ThumbnailImg fills {1} and Emp_No fills {2}, so each entity's
                // statement replaces both image columns together.
                sqlCommand.Append(string.Format(CommandUpdateImage
                    , entity.Img.ToSqlValue()
                    , entity.ThumbnailImg.ToSqlValue()
                    , entity.Emp_No.ToSqlValue()
                    ));
            }
            using (var connection = _connectionFactory.GetConnection())
            {
                connection.Execute(
                     sqlCommand.ToString(),
                     commandType: CommandType.Text,
                      commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
        #endregion

        #region " ----------------------------------  Delete  ---------------------------------- "

        public void Delete(int gradeNumber)
        {
            using (var connection = _connectionFactory.GetConnection())
            {
                // gradeNumber is bound to the @Emp_No parameter, so the delete removes the rows
                // whose Emp_No equals it. Unlike the batch methods, the value travels as a
                // parameter rather than being spliced into the text.
                var parameters = new
                {
                    Emp_No = gradeNumber
                };

                var count = connection.Execute(
                    CommandDelete,
                    parameters,
                      commandType: CommandType.Text,
                       commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
        
        #endregion
    }
}
