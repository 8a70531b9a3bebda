/*
 * Pairs an EmpNo integer with a short FixKar value.
 */
using System.Web;

namespace Dalnoro.Web.Models
{
    public class FixKarModel
    {
        public int EmpNo { get; set; }

        public short FixKar { get; set; }
    }
}
