/*
 * Carries one flag as a bit position plus whether it is set.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewAccessSetting
    {

        public byte BitNumber { get; set; }
        public bool IsSet { get; set; }
    }
}
