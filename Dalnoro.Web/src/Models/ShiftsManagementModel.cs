/*
 * Pairs a knockout grid view model with one ShiftModel, giving a single page model for the shifts
 * grid and one shift's fields.
 */
using Support;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace Dalnoro.Web.Models
{
    public class ShiftsManagementModel
    {
        public MdsKnockoutGridViewModel GridViewModel { get; set; }

        public ShiftModel Shift { get; set; }
    }
}
