/*
 * Pairs an employee number with its PeldaviaPrsnt value.
 */
namespace Dalnoro.Web.Models
{
    public class PeldaviaModel
    {
        public int EmpNo { get; set; }
        public double PeldaviaPrsnt { get; set; }
    }
}
