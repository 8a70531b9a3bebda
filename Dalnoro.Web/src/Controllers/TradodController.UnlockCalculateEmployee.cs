/*
 * Runs CalculationClosure.FormatTimeFields for one model on a thread-pool thread and awaits it.
 */
namespace Dalnoro.Web.Controllers
{
    public partial class TradodController : BaseController
    {
        public async System.Threading.Tasks.Task UnlockCalculateEmployee(Dalnoro.Web.Models.CalculationOneEmployeeKarkardModel calculateOneEmployee) {
            var closure = new CalculationClosure();
            closure.Model = calculateOneEmployee;
            // Exceptions thrown by FormatTimeFields are rethrown to the caller through this await.
            await System.Threading.Tasks.Task.Run(new System.Action(closure.FormatTimeFields));
        }
    }
}
