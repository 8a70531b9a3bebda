/*
 * Extends Mor_Mam with two integer time values, RemainTime and SaveTime, plus an IsChanged flag.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class KardexRecord : Mor_Mam
    {
        public int RemainTime { get; set; }
        public int SaveTime { get; set; }
        public bool IsChanged { get; set; }
    }
}
