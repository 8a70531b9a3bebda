/*
 * Internal record pairing Emp_No with a non-nullable integer Ejbari_Mor.
 */
namespace Singletons
{
    internal sealed class EmployeeMorRecord
    {
        public int Emp_No { get; set; }
        public int Ejbari_Mor { get; set; }
    }
}
