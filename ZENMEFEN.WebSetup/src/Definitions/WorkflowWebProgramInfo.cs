/*
 * Holds only a serial number for a workflow web program.
 */
namespace ZENMEFEN.WebSetup.Definitions
{
    public class WorkflowWebProgramInfo
    {
        public int SerialNumber { get; set; }
    }
}
