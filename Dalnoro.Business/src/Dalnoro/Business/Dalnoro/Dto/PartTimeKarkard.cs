/*
 * Extends the PartTime data class with one extra int, Kasr_Esth.
 */
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.Dto
{
    public class PartTimeKarkard : PartTime
    {
        public int Kasr_Esth { get; set; }
    }
}
