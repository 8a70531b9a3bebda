/*
 * Pairs an identifier with a holding logo kept as a raw byte array.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewSystemConfigHoldingLogo
    {
        public int Id { get; set; }

        public byte[] HoldingLogo { get; set; }
    }
}
