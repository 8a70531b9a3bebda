/*
 * Groups three short arrays, one each for morning, evening and night shift values.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class SumOfShiftType
    {
        public SumOfShiftType()
        {

        }
        public short[] Morning { get; set; }
        public short[] Evening { get; set; }
        public short[] Night { get; set; }
    }
}
