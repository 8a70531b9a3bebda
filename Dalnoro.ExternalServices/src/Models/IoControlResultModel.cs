namespace Dalnoro.ExternalServices.Models
{
    /// <summary>
    /// Shape of one IoControl answer: the employee number and whether the check passed.
    /// </summary>
    public class IoControlResultModel
    {
        public int Emp_No { get; set; }
        public bool Result { get; set; }
    }
}
