/*
 * Pairs a position form model with a grid view model for one page.
 */
using System.Runtime.CompilerServices;

namespace Dalnoro.Web.Models
{
    public class PositionManagementModel
    {
        public PositionViewModel Position { get; set; }
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
