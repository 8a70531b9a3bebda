using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// The web side of DtoEmpType: the same fields by name, so the mapping profiles copy them both ways.
    /// </summary>
    [Serializable]
    public class EmpTypeModel
    {
        public String Title { get; set; }
        public Int32 EmpType_No { get; set; }
        public Byte CardexAutoIncType { get; set; }
        public Int32 AutoIncPerDayTime { get; set; }
        public Int32 AutoIncPerMonthDay { get; set; }
        public Int32 AutoIncPerMonthTime { get; set; }
        public Int32 AutoIncPerYearDay { get; set; }
        public Int32 AutoIncPerYearTime { get; set; }
        public Int16 SavedMorType { get; set; }
        public Int32 SavedMor { get; set; }
    }
}
