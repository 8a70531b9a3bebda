/*
 * Returns an Id together with an Emp_No, Year and Month as one result row.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    public class KarkerdSelectByKeyResult
    {
        public int Id { get; set; }
        public int Emp_No { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
    }
}
