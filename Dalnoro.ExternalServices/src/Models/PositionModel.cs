namespace Dalnoro.ExternalServices.Models
{
    /// <summary>
    /// Position number paired with its display title.
    /// </summary>
    public class PositionModel
    {
        public int PositionNumber { get; set; }
        public string Title { get; set; }
    }
}
