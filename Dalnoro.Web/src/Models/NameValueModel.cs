/*
 * Pairs a name string with a value string. Both start as null, since the empty constructor sets
 * nothing, and the properties only store and return what is assigned.
 */
using System.Diagnostics;

namespace Dalnoro.Web.Models
{
    public class NameValueModel
    {
        public NameValueModel()
        {
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _value;
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

    }
}
