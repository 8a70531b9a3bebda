/*
 * Carries one workflow limit row: a section number, limit durations overall and per month, a card
 * type, an optional manager employee number and a title. All members are plain properties over
 * debugger-hidden fields, with no validation or conversion between them.
 */
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class WorkflowLimitManagerViewModel
    {
        /// <summary>
        /// The empty constructor leaves Title and LimitDurationString null.
        /// </summary>
        public WorkflowLimitManagerViewModel()
        {
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _sec_No;
        public int Sec_No
        {
            get
            {
                return _sec_No;
            }
            set
            {
                _sec_No = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _limitDuration;
        public int LimitDuration
        {
            get
            {
                return _limitDuration;
            }
            set
            {
                _limitDuration = value;
            }
        }

        /// <summary>
        /// Kept separately from LimitDuration. No code here derives one from the other, so a caller
        /// filling the model sets both.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _limitDurationString;
        public string LimitDurationString
        {
            get
            {
                return _limitDurationString;
            }
            set
            {
                _limitDurationString = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _limitDurationPerMonth;
        public int LimitDurationPerMonth
        {
            get
            {
                return _limitDurationPerMonth;
            }
            set
            {
                _limitDurationPerMonth = value;
            }
        }

        /// <summary>
        /// Stored as a short, so values outside -32768 to 32767 cannot be held.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short _wf_cardType;
        public short WF_CardType
        {
            get
            {
                return _wf_cardType;
            }
            set
            {
                _wf_cardType = value;
            }
        }

        /// <summary>
        /// Nullable, so a row can carry no manager employee number, while the other numeric
        /// properties default to zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _managerEmp_No;
        public int? ManagerEmp_No
        {
            get
            {
                return _managerEmp_No;
            }
            set
            {
                _managerEmp_No = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _title;
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

    }
}
