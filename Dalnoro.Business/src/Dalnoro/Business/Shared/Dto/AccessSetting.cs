/*
 * Describes a single bit flag within a packed setting: the bit position as a byte and whether that
 * bit is on.
 */
namespace Dalnoro.Business.Shared.Dto
{
    public class AccessSetting
    {
        #region ================================= Propery ==================================
        public byte                                     BitNumber { get; set; }
        public bool                                     IsSet { get; set; }
        #endregion
    }
}
