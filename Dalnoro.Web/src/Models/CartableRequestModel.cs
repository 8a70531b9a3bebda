/*
 * Pairs a start date with a grid view model, with no end date or validation.
 */
using System;

namespace Dalnoro.Web.Models
{
    public class CartableRequestModel
    {
        public DateTime FromDate { get; set; }
        public MdsKnockoutGridViewModel GridViewModel { get; set; }

    }
}
