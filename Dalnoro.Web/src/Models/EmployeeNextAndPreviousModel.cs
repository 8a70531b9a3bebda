namespace Dalnoro.Web.Models
{
    /// <summary>
    /// Holds an employee possible next and previous employees
    /// </summary>
    [System.Serializable]
    public class EmployeeNextAndPreviousModel
    {
         /// <summary>
         /// Next employee number of current employee
         /// </summary>
        public int NextEmpNo { get; set; }
        /// <summary>
        /// Previous employee number of current employee
        /// </summary>
        public int PreviousEmpNo { get; set; }
    }
}
