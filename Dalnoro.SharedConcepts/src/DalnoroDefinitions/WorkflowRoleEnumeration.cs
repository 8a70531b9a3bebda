/*
 * Four workflow roles numbered 1 to 4; the default value 0 names no role.
 */
namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    public enum WorkflowRoleEnumeration
    {
        Warden=1,
        SpecialDashboard=2,
        RequestPrinter=3,
        Clerical=4,
    }
}
