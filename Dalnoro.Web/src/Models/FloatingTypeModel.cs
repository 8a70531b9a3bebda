/*
 * Pairs an employee number with a short floating type and a boolean state.
 */
namespace Dalnoro.Web.Models
{
    public class FloatingTypeModel
    {
        public int EmpNo { get; set; }
        public short FloatingType { get; set; }
        public bool FloatingState { get; set; }
    }
}
