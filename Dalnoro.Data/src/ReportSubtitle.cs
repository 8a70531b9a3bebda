/*
 * Stores a subtitle string against an integer report code as a plain entity deriving from
 * EntityBaseType, with field-backed properties and no other logic.
 */
namespace Dalnoro.Data
{

    /// <summary>
    /// Subtitle text stored per report code.
    /// </summary>
    public  class ReportSubtitle : EntityBaseType
    {
        // Field
        private int _reportCode;

        /// <summary>
        /// A subtitle may be null or any length, since nothing here checks it.
        /// </summary>
        private string _subtitle;
        // Method 
        public ReportSubtitle()
        {
        }

        // Property

        public int ReportCode
        {
            get
            {
                return _reportCode;
            }
            set
            {
                // Any int is stored as given, including zero or a negative code, because there is
                // no range check.
                _reportCode = value;
            }
        }

        public string Subtitle
        {
            get
            {
                return _subtitle;
            }
            set
            {
                _subtitle = value;
            }
        }
    }
}
