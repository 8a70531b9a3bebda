using Dalnoro.Data;


namespace Dalnoro.Business.Dalnoro.Dto
{
    public class EmployeePeldavia : EmployeeSummaryInformation
    {
        /// <summary>
        /// Held as a double, so fractional values are kept.
        /// </summary>
        public double Peldavia_Prsnt { get; set; }
    }
}
