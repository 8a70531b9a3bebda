/*
 * Pairs a grade form model with a grid view model for one page.
 */
using System.Runtime.CompilerServices;

namespace Dalnoro.Web.Models
{
    public class GradeManagementModel
    {
        public GradeModel Grade { get; set; }
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
