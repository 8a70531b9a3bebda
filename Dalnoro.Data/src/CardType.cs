/*
 * Maps a card type lookup row with code, title and report order. The constructor starts Cards
 * empty so the list is never null.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace Dalnoro.Data
{
    public class CardType:EntityBaseType
    {

        public CardType() 
        {
			this.Cards = new List<Card>();
        }
		public short CardTypeCode { get; set; }
		public string Title { get; set; }
		public int ReportOrder { get; set; }
		public virtual List<Card> Cards { get; set; }
    }
}
