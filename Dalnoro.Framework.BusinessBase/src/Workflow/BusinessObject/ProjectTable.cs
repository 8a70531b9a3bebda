using System.Data;

namespace Dalnoro.Framework.BusinessBase.Workflow.BusinessObject
{
    /// <summary>
    /// The tables the workflow reports are loaded into.
    /// </summary>
    public static class ProjectTable
    {
        /// <summary>
        /// The limit-manager report's table; loading the rows into it gives it their columns.
        /// </summary>
        public static DataTable GetWorkflowLimitReportManager()
        {
            return new DataTable("WorkflowLimitReportManager");
        }
    }
}
