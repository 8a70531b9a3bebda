using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// The web side of DtoEmpGrp and DtoEmpGrpExtendedInformation: the same fields by name, so the mapping profiles copy them both ways.
    /// </summary>
    [Serializable]
    public class EmpGrpsModel
    {
        public int Id { get; set; }
        public int Emp_No { get; set; }
        public int Date { get; set; }
        public short NewGrp_No { get; set; }
        public int DayCount { get; set; }
    }
}
