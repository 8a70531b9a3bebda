/*
 * Holds a quotation's body text and author with an integer serial, as an entity deriving from
 * EntityBaseType. All three properties simply read and write their fields, and the empty
 * constructor leaves the strings null and the serial zero until they are set.
 */
namespace Dalnoro.Data
{

    public class Quotation : EntityBaseType
    {
        // Field
        private int _serial;

        private string _author;

        private string _quotationBody;
        // Method 
        public Quotation()
        {
        }

        // Property

        public int Serial
        {
            get
            {
                return _serial;
            }
            set
            {
                _serial = value;
            }
        }

        public string Author
        {
            get
            {
                return _author;
            }
            set
            {
                _author = value;
            }
        }

        public string QuotationBody
        {
            get
            {
                return _quotationBody;
            }
            set
            {
                _quotationBody = value;
            }
        }
    }
}
