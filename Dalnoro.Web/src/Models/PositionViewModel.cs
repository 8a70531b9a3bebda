/*
 * Serializable form model for a position, holding a code, a title and a flag for whether the form
 * is new.
 */
namespace Dalnoro.Web.Models
{
    [System.Serializable]
    public class PositionViewModel
    {
        public PositionViewModel()
        {
        }
        [Support.RequiredValidation("")]
        [Support.ColumnName("Code")]
        [Support.ClientInteger]
        public int Pos_No { get; set; }

        /// <summary>
        /// Under ClientStringLength, Title must be between 1 and 100 characters.
        /// </summary>
        [Support.RequiredValidation("")]
        [Support.ClientStringLength(1, 100)]
        [Support.ColumnName("Title")]
        public string Title { get; set; }

        public bool IsNewForm { get; set; }
    }
}
