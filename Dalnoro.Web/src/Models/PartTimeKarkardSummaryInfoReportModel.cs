/*
 * Report model made of six boolean switches on top of BaseReportModel, each mapped by ColumnName
 * to a duration or count column; all start false, since the constructor sets nothing.
 */
using Support;
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class PartTimeKarkardSummaryInfoReportModel : BaseReportModel
    {
        private bool _karkard;
        private bool _s_Mor;
        private bool _r_Mor;
        private bool _s_Mam;
        private bool _r_Mam;
        private bool _hozoor;
        public PartTimeKarkardSummaryInfoReportModel()
        {

        }

        /// <summary>
        /// Each column name adds a Duration or Count suffix to the property name, for example S_Mor
        /// maps to S_MorDuration and R_Mor to R_MorCount, so renaming a property must keep its
        /// attribute text matched to the column.
        /// </summary>
        [ColumnName("KarkardDuration")]
        public bool Karkard { [DebuggerStepThrough] get => _karkard; [DebuggerStepThrough] set => _karkard = value; }
        [ColumnName("S_MorDuration")]
        public bool S_Mor { [DebuggerStepThrough] get => _s_Mor; [DebuggerStepThrough] set => _s_Mor = value; }
        [ColumnName("R_MorCount")]
        public bool R_Mor { [DebuggerStepThrough] get => _r_Mor; [DebuggerStepThrough] set => _r_Mor = value; }
        [ColumnName("S_MamDuration")]
        public bool S_Mam { [DebuggerStepThrough] get => _s_Mam; [DebuggerStepThrough] set => _s_Mam = value; }
        [ColumnName("R_MamCount")]
        public bool R_Mam { [DebuggerStepThrough] get => _r_Mam; [DebuggerStepThrough] set => _r_Mam = value; }
        [ColumnName("HozoorDuration")]
        public bool Hozoor { [DebuggerStepThrough] get => _hozoor; [DebuggerStepThrough] set => _hozoor = value; }
    }
}
