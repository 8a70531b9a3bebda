/*
 * A long-based enumeration with one member; FullAccess is 1, and the default 0 has no name.
 */
namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    public enum GateAccessEnumeration:long
    {
        FullAccess = 1
    }
}
