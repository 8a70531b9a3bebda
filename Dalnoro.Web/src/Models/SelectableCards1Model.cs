/*
 * Pairs a card number with a selection flag for one selectable card row.
 */
namespace Dalnoro.Web.Models
{
    public class SelectableCards1Model
    {
        public SelectableCards1Model()
        {

        }

        public short CardNo { get; set; }

        public bool IsSelected { get; set; }
    }
}
