/*
 * Groups troubleshooting output as data contracts: one ErrorsAndFlags object plus a DataInfo array
 * of per-date states, each exposed as a plain property over a debugger-hidden field.
 */
using System.Diagnostics;
using System.Runtime.Serialization;
// ReSharper disable once CheckNamespace
namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoNewCalculationOneEmployeeTrubleshooting
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DtoNewCalculationErrorsAndFlags _errorsAndFlags;
        [DataMember]
        public DtoNewCalculationErrorsAndFlags ErrorsAndFlags
        {
            get { return _errorsAndFlags; }
            set { _errorsAndFlags = value; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DtoNewCalculationOneEmployeeTrubleshootingItems[] _dataInfo;

        /// <summary>
        /// May be null and may list a date more than once, because nothing here sorts or
        /// deduplicates the entries.
        /// </summary>
        [DataMember]
        public DtoNewCalculationOneEmployeeTrubleshootingItems[] DataInfo
        {
            get { return _dataInfo; }
            set { _dataInfo = value; }
        }
    }

    [DataContract]
    public class DtoNewCalculationOneEmployeeTrubleshootingItems
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _date;

        [DataMember]
        public int Date
        {
            get { return _date; }
            set { _date = value; }
        }


        /// <summary>
        /// Written with the DalnoroDefinitions prefix because this file has no using for it. Inside
        /// namespace Dalnoro.SharedConcepts.Dto, the name resolves through the enclosing
        /// Dalnoro.SharedConcepts namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DalnoroDefinitions.CalculationTrubleshootingDayState _state;

        [DataMember]
        public DalnoroDefinitions.CalculationTrubleshootingDayState State
        {
            get { return _state; }
            set { _state = value; }
        }
    }


}
