/*
 * Carries one position record as plain data: a number and a title.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewPosition
    {
        public int Pos_No { get; set; }

        public string Title { get; set; }
    }
}
