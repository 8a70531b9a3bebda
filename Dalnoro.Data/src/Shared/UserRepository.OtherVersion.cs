using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Shared
{
    /// <summary>
    /// Written against another version of the Users table: Version, NickName, Corpus, FirstName,
    /// LastName, Birthday, WorkPhone, Phone, CellPhone, Email and Fax are neither NewUser's members
    /// nor columns of the database-first model, and CommandUpdateUser stands nowhere; nothing calls
    /// it. This piece stays out, with IUserRepository's Update.
    /// </summary>
    public partial class UserRepository
    {
        public int Update(List<NewUser> entities)
        {
            if (CollectionHelper.IsCollectionNullOrEmpty(entities))
                return 0;

            var stb = new StringBuilder();

            foreach (var t in entities)
            {
                stb.Append(String.Format(
                        CommandUpdateUser,
                        t.UserId,
                        t.Version,
                        t.Username,
                        t.NickName,
                        t.Corpus,
                        t.FirstName,
                        t.LastName,
                        t.Birthday,
                        t.WorkPhone,
                        t.Phone,
                        t.CellPhone,
                        t.Email,
                        t.Fax)
                    );
            }
            using (var connection = _connectionFactory.GetConnection())
                return connection.ExecuteScalar<int>(
                        stb.ToString(),
                        commandTimeout: _connectionFactory.GetCommandTimeout(), commandType: CommandType.Text);
        }
    }
}
