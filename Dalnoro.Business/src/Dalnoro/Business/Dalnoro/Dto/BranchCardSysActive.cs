/*
 * Pairs an integer Id with its Sys_Active flag, nothing more.
 */
namespace Dalnoro.Business.Dalnoro.Dto
{
    public class BranchCardSysActive
    {
        public int Id { get; set; }
        public bool Sys_Active { get; set; }
    }
}
