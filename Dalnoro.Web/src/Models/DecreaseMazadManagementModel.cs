/*
 * Holds the state of a grid page: a filter string, a year and the grid model, all settable and
 * none validated.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace Dalnoro.Web.Models
{
    public class DecreaseMazadManagementModel
    {
        public DecreaseMazadManagementModel()
        {
        }

        public string GridViewFilteringString { get; set; }

        public int Year { get; set; }

        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
