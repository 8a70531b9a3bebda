/*
 * Holds one quotation as a serial number, an author and the quotation text.
 */
using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// مدل سخنان بزرگان
    /// </summary>
    [Serializable]
    public class QuotationModel
    {
        public int Serial { get; set; }

        public string Author { get; set; }

        public string QuotationBody { get; set; }
    }
}
