/*
 * Internal record holding Emp_No with two integer values, Esteh_Save and Esteh_Save_Main.
 */
namespace Singletons
{
    internal sealed class EstehSaveRecord2
    {
        public int Emp_No { get; set; }
        public int Esteh_Save { get; set; }
        public int Esteh_Save_Main { get; set; }
    }
}
