using System.Collections.Generic;
using System.Data;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.ServiceShared.Dto.Dalnoro;

namespace Dalnoro.Data.Repositories
{
    /// <summary>
    /// Stays out: the user's writes fill another version's templates (CommandInsert/CommandUpdate,
    /// which stand nowhere) from another version's user graph (User, Employee, Section,
    /// UserSection, UserEmployee, UserFunction1..5), which NewDalnoroUser does not hold.
    /// </summary>
    public partial class DalnoroUserRepository
    {
        /// <summary>
        /// Writes all users as one batch. Each entity fills CommandUpdate's placeholders in the
        /// argument order below, so the template and this list must change together.
        /// </summary>
        public int UpdateUser(List<NewDalnoroUser> entities)
        {
            // Null or empty input returns 0 and opens no connection.
            if (entities.IsCollectionNullOrEmpty())
                return 0;
            var sb = new StringBuilder();
            foreach (var entity in entities)
            {
                // Values are spliced into the SQL text by ConvertToSqlParameter and are not bound
                // as parameters. User, Employee, Section, UserSection, UserEmployee and
                // UserFunction1..5 must all be set, since reading a member through a null one
                // throws.
                sb.Append(string.Format(CommandUpdate, entity.User.ConvertToSqlParameter(),entity.Employee.ConvertToSqlParameter(),
                    entity.Section.ConvertToSqlParameter(),entity.UserSection.UserId.ConvertToSqlParameter(),
                    entity.UserSection.SectionId.ConvertToSqlParameter(),entity.UserSection.UniqueCode.ConvertToSqlParameter(),
                    entity.UserEmployee.UserId.ConvertToSqlParameter(),entity.UserEmployee.EmployeeId.ConvertToSqlParameter(),
                    entity.UserEmployee.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction1.UserId.ConvertToSqlParameter(),entity.UserFunction1.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction1.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction2.UserId.ConvertToSqlParameter(),entity.UserFunction2.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction2.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction3.UserId.ConvertToSqlParameter(),entity.UserFunction3.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction3.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction4.UserId.ConvertToSqlParameter(),entity.UserFunction4.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction4.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction5.UserId.ConvertToSqlParameter(),entity.UserFunction5.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction5.UniqueCode.ConvertToSqlParameter()));
            }

            using (IDbConnection con = _connectionFactory.GetConnection())
            {
                // ExecuteScalar gives the first column of the first row the whole batch returns,
                // or 0 when it returns none.
                return con.ExecuteScalar<int>(sb.ToString(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
        /// <summary>
        /// Inserts all users as one batch built from CommandInsert. Null or empty input returns 0
        /// and opens no connection.
        /// </summary>
        public int InsertUser(List<NewDalnoroUser> entities)
        {
            if (entities.IsCollectionNullOrEmpty())
                return 0;
            var sb = new StringBuilder();
            foreach (var entity in entities)
            {
                // Placeholders follow the template's numbering, not the entity's layout: {0} is
                // UserFunction5.UniqueCode, {1}..{21} run from User to UserFunction4.UniqueCode,
                // and {22} is UserFunction5.UserId.
                sb.Append(string.Format(CommandInsert, entity.UserFunction5.UniqueCode.ConvertToSqlParameter(),
                    entity.User.ConvertToSqlParameter(),
                    entity.Employee.ConvertToSqlParameter(),
                    entity.Section.ConvertToSqlParameter(),
                    entity.UserSection.UserId.ConvertToSqlParameter(),
                    entity.UserSection.SectionId.ConvertToSqlParameter(),
                    entity.UserSection.UniqueCode.ConvertToSqlParameter(),
                    entity.UserEmployee.UserId.ConvertToSqlParameter(),
                    entity.UserEmployee.EmployeeId.ConvertToSqlParameter(),
                    entity.UserEmployee.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction1.UserId.ConvertToSqlParameter(),
                    entity.UserFunction1.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction1.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction2.UserId.ConvertToSqlParameter(),
                    entity.UserFunction2.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction2.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction3.UserId.ConvertToSqlParameter(),
                    entity.UserFunction3.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction3.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction4.UserId.ConvertToSqlParameter(),
                    entity.UserFunction4.FunctionId.ConvertToSqlParameter(),
                    entity.UserFunction4.UniqueCode.ConvertToSqlParameter(),
                    entity.UserFunction5.UserId.ConvertToSqlParameter()));
            }

            using (IDbConnection con = _connectionFactory.GetConnection())
            {
                return con.ExecuteScalar<int>(sb.ToString(), commandType: CommandType.Text, commandTimeout: _connectionFactory.GetCommandTimeout());
            }
        }
    }
}
