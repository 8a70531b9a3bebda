/*
 * Holds a card type's code, title and report order, as referenced by NewCard.CardTypeInfo.
 */
using System;

namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewCardType
    {
        public Int16 CardTypeCode { get; set; }
        public string Title { get; set; }
        public Int32 ReportOrder { get; set; }
    }
}
