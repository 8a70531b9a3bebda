/*
 * Pairs an employee reemployment model with a grid view model in one view model.
 */
using System.Web;

namespace Dalnoro.Web.Models
{
    public class InvitedToWorkManagementModel
    {
        public EmployeeReemploymentModel EmployeeReemploymentModel { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
