using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// The web side of DtoGrade: the same fields by name, so the mapping profiles copy them both ways.
    /// </summary>
    [Serializable]
    public class GradeModel
    {
        public int Grade_No { get; set; }
        public string Title { get; set; }
        public short Sequence { get; set; }
        /// <summary>True while the form adds a new grade, false when it edits one.</summary>
        public bool IsNewForm { get; set; }
    }
}
