/*
 * Reads and writes shift data through Dapper, each call on a new SqlConnection built from the
 * context's connection string and using the context's command timeout. GetAllShifts and GetCount
 * compile a predicate builder into SQL for SelfShift rows. Update runs a command supplied by the
 * caller. GetAllZaltaVelShifts loads every row of self_shf_Shifts as Shift and filters the result
 * in memory.
 */
namespace Dalnoro.Framework.BusinessBase.Self.PwBusinessObject
{
    using Dapper;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Data;
    using global::ServiceShared.EntityFrameworkBase;
    using global::ServiceShared.Helper.StringSecurity;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;

    public class ZaltaVelSelfShiftBusinessObject : BaseBusinessObject<SelfShift, int>
    {
        private const string SelectAll = "SELECT * FROM self_shf_Shifts";

        public ZaltaVelSelfShiftBusinessObject(SelfEntities context) : base(context)
        {
        }

        public List<SelfShift> GetAllShifts(ServicePredicateBuilder<SelfShift> predicate)
        {
            // Unlike the section variant, the table model comes from the base class's EntityType
            // and not from a new instance.
            var sql = (SelectAllCommandBasedOnConditionCompiler.Compile(this.EntityType, predicate));
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                return connection.Query<SelfShift>(sql, commandTimeout: Context.Database.CommandTimeout,
                    commandType: CommandType.Text).ToList();
            }
        }

        public int GetCount(ServicePredicateBuilder<SelfShift> predicate)
        {
            var sql = (CountCommandBasedOnConditionCompiler.Compile(this.EntityType, predicate));
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                return connection.ExecuteScalar<int>(sql, commandTimeout: Context.Database.CommandTimeout,
                    commandType: CommandType.Text);
            }
        }

        /// <summary>
        /// The command text is executed exactly as given, and the affected-row count that Execute
        /// returns is discarded.
        /// </summary>
        public void Update(string updateCommand)
        {
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                connection.Execute(updateCommand, commandTimeout: Context.Database.CommandTimeout,
                    commandType: CommandType.Text);
            }
        }

        public List<global::Dalnoro.Data.Shift> GetAllZaltaVelShifts(List<short> shiftNos)
        {
            using (var connection = new SqlConnection(Context.Database.Connection.ConnectionString))
            {
                // Every shift is fetched first, then FindAll keeps those whose ShiftNo is in
                // shiftNos. For example, [1, 3] keeps shifts 1 and 3, and an empty list returns
                // nothing.
                return connection.Query<global::Dalnoro.Data.Shift>(SelectAll, commandTimeout: Context.Database.CommandTimeout).ToList()
                    .FindAll(shift => shiftNos.Contains(shift.ShiftNo));
            }
        }
    }
}
