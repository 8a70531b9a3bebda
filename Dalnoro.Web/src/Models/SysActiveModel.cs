/*
 * Pairs an EmpNo integer with a boolean Status flag.
 */
using System.Web;

namespace Dalnoro.Web.Models
{
    public class SysActiveModel
    {
        public int EmpNo { get; set; }

        public bool Status { get; set; }
    }
}
