/*
 * Groups PayrollFieldInfo entries into CounterFields and TimerFields; the caller decides which
 * list each entry goes in.
 */
using System.Collections.Generic;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class PayrollFieldCollection
    {
        public PayrollFieldCollection()
        {
            // Both lists start empty rather than null, so callers can add or enumerate right away;
            // a setter may still swap in another list or null.
            _counterFields = new List<PayrollFieldInfo>();
            _timerFields = new List<PayrollFieldInfo>();
        }
        private List<PayrollFieldInfo> _counterFields;

        public List<PayrollFieldInfo> CounterFields
        {
            get { return _counterFields; }
            set { _counterFields = value; }
        }

        private List<PayrollFieldInfo> _timerFields;

        public List<PayrollFieldInfo> TimerFields
        {
            get { return _timerFields; }
            set { _timerFields = value; }
        }
    }
}
