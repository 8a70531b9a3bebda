/*
 * Extends NewPartTime; its single extra property is obsolete as an error, so any reference to it
 * fails to compile.
 */
namespace Dalnoro.ServiceShared.Dto.Dalnoro
{
    public class NewPartTimeKarkard : NewPartTime
    {
        public NewPartTimeKarkard()
        {
        }

        [System.Obsolete("این فیلد دیگر معنی ندارد", true)]
        public int Kasr_Esth { get; set; } //کسر استحقاقی
    }
}
