/*
 * Holds three short arrays, one per shift, and none of them is created by default.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoSumOfShiftType
    {
        public short[] Morning { get; set; }
        public short[] Evening  {get;set;}
        public  short[] Night {get;set;}
    }
}
