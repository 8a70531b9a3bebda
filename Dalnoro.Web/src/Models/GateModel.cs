using Support;
using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// مدل گیت: the gate form and grid row, mapped to and from DtoGate by name.
    /// </summary>
    [Serializable]
    public class GateModel
    {
        [ColumnName("GateId")]
        [RequiredValidation("")]
        [ClientInteger]
        public int GateId { get; set; }

        [ColumnName("Title")]
        [ClientStringLength(0, 100)]
        [RequiredValidation("")]
        public string Title { get; set; }

        [ColumnName("Description")]
        public string Description { get; set; }

        public int BranchCode { get; set; }

        public bool Enabled { get; set; }

        /// <summary>True while the form adds a new gate rather than editing one.</summary>
        [IgnoreMapping]
        public bool IsNewForm { get; set; }
    }
}
