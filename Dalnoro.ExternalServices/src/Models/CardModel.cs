/*
 * Plain data carrier for a card: short number and type, branch code, title and subtitle.
 */
namespace Dalnoro.ExternalServices.Models
{
    public class CardModel
    {
        public short Card_No { get; set; }
        public int BranchCode { get; set; }
        public string Title { get; set; }
        public string Sub_Title { get; set; }
        public short CardType { get; set; }
    }
}
