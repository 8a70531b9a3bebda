/*
 * Pairs an integer Id with its Rep_Active flag, nothing more.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class BranchCardRepActive
    {
        public int Id { get; set; }
        public bool Rep_Active { get; set; }
    }
}
