/*
 * Holds one value of a group, linked to it by SpecialGroupCode.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{
    public class NewSpecialGroupValue
    {
        public int Id { get; set; }
        public string Value { get; set; }

        public int SpecialGroupCode { get; set; }
        
        /// <summary>
        /// Nullable, so a missing serial differs from zero.
        /// </summary>
        public int? DataConvertSerial { get; set; }
    }
}
