/*
 * Describes one selectable card row: its number, title, selection flag, count, bounds and value
 * fields.
 */
namespace Dalnoro.Web.Models
{
    public class SelectableCards2Model
    {
        public SelectableCards2Model() { }

        public short CardNo { get; set; }

        public string Title { get; set; }

        public bool IsSelected { get; set; }

        public int Number { get; set; }

        /// <summary>
        /// The bounds are stored as strings, unlike the integer Number, so any parsing or
        /// comparison of them happens outside this class.
        /// </summary>
        public string MaxValue { get; set; }

        public string MinValue { get; set; }

        public bool IsDaily { get; set; }

        public bool? BoolValue { get; set; }

        public string MinSumValueTimeFormatted { get; set; }
    }
}
