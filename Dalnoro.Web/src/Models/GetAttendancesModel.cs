/*
 * Wraps a single short Type value tagged with the column name "Type".
 */
using System;
using Support;

namespace Dalnoro.Web.Models
{
    public class GetAttendancesModel
    {
        public GetAttendancesModel()
        {
        }

        [ColumnName("Type")]
        public short Type { get; set; }
    }
}
