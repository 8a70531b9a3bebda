/*
 * Report model whose only addition to BaseReportModel is a read-only list of three card types,
 * filled at construction.
 */
using Support;
using System.Collections.Generic;
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class HourlyMormamWithoutReturnReportModel : BaseReportModel
    {
        private readonly List<short> _cardTypes;
        public HourlyMormamWithoutReturnReportModel()
        {
            // Each entry is read as an Int32 through EmbeddedDataReader and cast to short;
            // CardTypes has no setter, but the list it returns can still be changed.
            _cardTypes = new List<short> { (short)EmbeddedDataReader.ReadInt32(11828), (short)EmbeddedDataReader.ReadInt32(11832), (short)EmbeddedDataReader.ReadInt32(11836) };
        }

        public List<short> CardTypes { [DebuggerStepThrough] get => _cardTypes; }
    }
}
