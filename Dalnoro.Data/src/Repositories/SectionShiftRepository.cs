/*
 * Replaces and reads the shift numbers assigned to one section, running Dapper statements on
 * connections from the injected factory. An update deletes every row for the section and then
 * inserts one row per given shift, so the new list fully replaces the old one; a read returns the
 * section's current rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using Dalnoro.Common;
using Dalnoro.Data.Assets;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;

namespace Dalnoro.Data.Repositories
{
    public class SectionShiftRepository : SectionShiftBaseRepository, ISectionShiftRepository
    {
        public SectionShiftRepository(IConnectionFactory connectionFactory)
            : base(connectionFactory)
        {
        }

        public void UpdateSectionShifts(int sectionNumber, List<Int16> shiftNumbers)
        {
            using(var connection = _connectionFactory.GetConnection())
            {
                // No transaction is passed, so if the insert later fails, the section's earlier
                // shifts are already removed.
                connection.Execute(DeleteSectionShiftSql, new {Sec_No = sectionNumber}
                    , null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                // With no shifts given, only the delete runs, leaving the section with none.
                if (shiftNumbers.IsCollectionNotNullOrEmpty())
                {
                    var sectionShifts = new List<NewSectionShift>();
                    foreach (var shiftNumber in shiftNumbers)
                    {
                        sectionShifts.Add(new NewSectionShift
                        {
                            Shift_No = shiftNumber,
                            Sec_No = sectionNumber
                        }); 
                    }
                    // Dapper runs the insert once per list element, so shifts [1, 3] for section 5
                    // give rows (5,1) and (5,3), and duplicate numbers are inserted as given.
                    connection.Execute(InsertSectionShiftSql, sectionShifts
                        , null, _connectionFactory.GetCommandTimeout(), CommandType.Text);
                }
            }
        }

        public List<NewSectionShift> GetSectionShifts(int sectionNumber)
        {
            using(var connection = _connectionFactory.GetConnection())
            {
                // With buffering off, Query streams rows lazily, so ToList must read them all here
                // before the connection is disposed.
                return connection.Query<NewSectionShift>(SelectSectionShiftSql, new {Sec_No = sectionNumber}
            , null, false, _connectionFactory.GetCommandTimeout(), CommandType.Text).ToList();
            }
        }

    }
}
