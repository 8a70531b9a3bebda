/*
 * Holds settings for a range slider: its bounds, the chosen From and To, interval limits, grid and
 * drag flags, a Type and a Values string.
 */
namespace Dalnoro.Web.Models
{
    public class RangeSliderModel
    {
        public int Min { get; set; }
        public int Max { get; set; }
        public int From { get; set; }
        public int To { get; set; }
        public int MinInterval { get; set; }
        public int MaxInterval { get; set; }
        public bool Grid { get; set; }
        public bool DragInterval { get; set; }
        public RangeSliderTypeEnum Type { get; set; }

        public string TypeValue
        {
            get
            {
                // Maps Single to "single" and Double to "double"; any other enum value, such as a
                // cast integer, throws rather than falling back to a default.
                switch (Type)
                {
                    case RangeSliderTypeEnum.Single:
                        return "single";
                    case RangeSliderTypeEnum.Double:
                        return "double";
                    default:
                        throw new System.Exception("Range slider value is wrong");
                }
            }
        }

        public string Values { get; set; }
    }
}
