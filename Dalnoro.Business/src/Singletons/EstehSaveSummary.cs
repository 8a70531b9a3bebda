/*
 * Internal record pairing Emp_No with a single integer Esteh_Save value.
 */
namespace Singletons
{
    internal sealed class EstehSaveSummary
    {
        public int Emp_No { get; set; }
        public int Esteh_Save { get; set; }
    }
}
