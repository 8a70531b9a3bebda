/*
 * Two template kinds, 1 and 2. The default 0 has no member.
 */
namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    public enum DeviceTemplateEnumeration:short
    {
        FingerPrint = 1,
        Face = 2
    }
}
