/*
 * Carries an Id, an Emp_No and an int Date as one result row.
 */
namespace Dalnoro.Framework.BusinessBase.Dalnoro.Dto
{
    public class DailyWorkSelectByKeyResult
    {
        public int Id { get; set; }
        public int Emp_No { get; set; }
        public int Date { get; set; }
    }
}
