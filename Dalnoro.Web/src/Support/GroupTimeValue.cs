/*
 * Pairs an integer group id with a formatted time string. The class is internal, so only code in
 * the same assembly can use it, and both properties simply store what is assigned.
 */
using System.Diagnostics;

namespace Support
{
    internal class GroupTimeValue
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _groupId;
        public int GroupId
        {
            get
            {
                return _groupId;
            }
            set
            {
                _groupId = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _formattedTimeValue;
        public string FormattedTimeValue
        {
            get
            {
                return _formattedTimeValue;
            }
            set
            {
                _formattedTimeValue = value;
            }
        }

    }
}
