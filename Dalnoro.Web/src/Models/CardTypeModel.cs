/*
 * Holds one card type's code, title and position in report order, as attached to
 * CardModel.CardTypeInfo.
 */
using System.Web;

namespace Dalnoro.Web.Models
{
    public class CardTypeModel
    {
        public short CardTypeCode { get; set; }
        public string Title { get; set; }
        public int ReportOrder { get; set; }
    }
}
