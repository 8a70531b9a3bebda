/*
 * Pairs an employee-type form model with a grid view model for one page.
 */
using System.Runtime.CompilerServices;

namespace Dalnoro.Web.Models
{
    public class EmpTypeManagementModel
    {
        public EmpTypeViewModel EmpTypeViewModel { get; set; }
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
