using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.ServiceShared.Dto.Shared;
using ServiceShared;
using ServiceShared.EntityFrameworkBase;
using ServiceShared.ServiceLayerShared;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject
{
    /// <summary>
    /// این کلاس کسب و کار مربوط به مدیریت درجه  می باشد
    /// </summary>
    public partial class GradeBusinessObject : BaseBusinessObject<Grade, int>
    {

        public GradeBusinessObject(DbContext context) : base(context)
        {
        }

        protected override string IdentifierColumnName => "Grade_No";

        protected override void BeforeAddOrInsert(Grade entity)
        {
            entity.TrimAllStringData();
            ValidateManually(GetValidationErrors(entity));
        }
        protected override void BeforeUpdateOrSaveChanges(Grade entity)
        {
            entity.TrimAllStringData();
            ValidateManually(GetValidationErrors(entity));
        }

        protected override void BeforeRemoveOrDelete(Grade entity)
        {
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.EntityNotFound);
            }
        }

        /// <summary>
        /// Reads all grades from the GRADES table of the zaltavel database on a separate connection
        /// built from the context's connection string, outside any EF transaction.
        /// </summary>
        public List<Grade> GetAllZaltaVelGrades()
        {
            string query = @"SELECT [GRADE_NO]
                                ,[TITLE]
                                ,[SEQ] AS Sequence
                            FROM [zaltavel].[dbo].[GRADES]";

            using (var conn = new SqlConnection(this.Context.Database.Connection.ConnectionString))
            {
                // ToList materialises the rows before the using block closes the connection.
                return conn.Query<Grade>(query, null, null, false, this.Context.Database.CommandTimeout, CommandType.Text).ToList();
            }
        }

    }
}
