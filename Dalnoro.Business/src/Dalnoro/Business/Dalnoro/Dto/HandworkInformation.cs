/*
 * Extends Handwork with ten non-nullable integer TR_ fields, six of which form a numbered TR_Mam
 * series. A newly created instance starts with all ten at zero, so a caller cannot tell an unset
 * value from a real zero.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class HandworkInformation : Handwork
    {
        public int TR_Bim { get; set; }
        public int TR_Bh { get; set; }
        public int TR_Esth { get; set; }
        public int TR_Mor { get; set; }
        public int TR_Mam1 { get; set; }
        public int TR_Mam2 { get; set; }
        public int TR_Mam3 { get; set; }
        public int TR_Mam4 { get; set; }
        public int TR_Mam5 { get; set; }
        public int TR_Mam6 { get; set; }
    }
}
