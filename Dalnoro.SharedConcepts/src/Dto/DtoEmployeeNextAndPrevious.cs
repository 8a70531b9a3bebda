/*
 * Holds the next and previous employee numbers; each is nullable, so either can be left unset.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    public class DtoEmployeeNextAndPrevious
    {
        public int? NextEmployeeNumber { get; set; }

        public int? PreviousEmployeeNumber { get; set; }
    }
}
