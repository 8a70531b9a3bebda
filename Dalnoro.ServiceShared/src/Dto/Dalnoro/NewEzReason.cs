/*
 * A plain data holder pairing a numeric Id and ReasonCode with a Title.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewEzReason
    {
        public int Id { get; set; }
        public int ReasonCode { get; set; }
        public string Title { get; set; }
    }
}
