/*
 * Holds eight boolean flags, Term1 to Term8, and a byte value SST. Each is kept in its own private
 * field and exposed through a plain get/set property with no checks.
 */
namespace Dalnoro.Business.Shared.Cache {
    public class SelfShiftCacheInformation {
        //Fields
        #region Fields

        private bool _term1;
        private bool _term2;
        private bool _term3;
        private bool _term4;
        private bool _term5;
        private bool _term6;
        private bool _term7;
        private bool _term8;
        /// <summary>
        /// A byte, so SST can only hold values from 0 to 255. Assigning a wider integer needs an
        /// explicit cast by the caller.
        /// </summary>
        private byte _sst;
        #endregion

        //Properties
        #region Properties
        public bool Term1
        {
            get { return _term1; }
            set { _term1 = value; }
        }
        public bool Term2
        {
            get { return _term2; }
            set { _term2 = value; }
        }
        public bool Term3
        {
            get { return _term3; }
            set { _term3 = value; }
        }
        public bool Term4
        {
            get { return _term4; }
            set { _term4 = value; }
        }
        public bool Term5
        {
            get { return _term5; }
            set { _term5 = value; }
        }
        public bool Term6
        {
            get { return _term6; }
            set { _term6 = value; }
        }
        public bool Term7
        {
            get { return _term7; }
            set { _term7 = value; }
        }
        public bool Term8
        {
            get { return _term8; }
            set { _term8 = value; }
        }
        /// <summary>
        /// Setting any property leaves the others untouched, because the class applies no rule
        /// linking the flags to SST.
        /// </summary>
        public byte SST
        {
            get { return _sst; }
            set { _sst = value; }
        }
        #endregion
    }

}
