/*
 * Date-range filter with a grid view model. IsVicarious is nullable, so it also has a third, unset
 * state.
 */
using System;

namespace Dalnoro.Web.Models
{
    public class RequestsArchiveModel
    {
        public bool? IsVicarious { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public MdsKnockoutGridViewModel GridViewModel { get; set; }
    }
}
