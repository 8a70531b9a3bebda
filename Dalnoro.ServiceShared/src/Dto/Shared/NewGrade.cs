/*
 * Carries one grade record as plain data: a number, a title and a short sequence value.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewGrade
    {
        public int Grade_No { get; set; }

        public string Title { get; set; }

        public short Sequence { get; set; }
    }
}
