/*
 * Serializable holder of four integer counts, each a settable property that starts at zero;
 * nothing here computes or checks them.
 */
using System;

namespace WorkFlows.Model
{
    [Serializable]
    public class RequestExistCountRow
    {
        public int NullCount
        {
            get;
            set;
        }

        public int TrueCount
        {
            get;
            set;
        }

        public int FalseCount
        {
            get;
            set;
        }

        public int NullTrueCount
        {
            get;
            set;
        }
    }
}
