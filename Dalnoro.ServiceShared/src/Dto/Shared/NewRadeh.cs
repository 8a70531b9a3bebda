/*
 * Holds one Radeh record with its Id, RadehNumber, Title and BranchCode, all settable.
 */
namespace Dalnoro.ServiceShared.Dto.Shared
{ 
    public class NewRadeh
    {

        public int Id { get; set; }

        public int  RadehNumber { get; set; }

        public string Title { get; set; }

        public int  BranchCode { get; set; }
    }
}
