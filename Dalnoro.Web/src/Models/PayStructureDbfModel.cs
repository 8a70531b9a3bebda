using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// مدل استراکچر حقوق در قالب دی بی اف
    /// </summary>
    [Serializable]
    public class PayStructureDbfModel
    {
        public int Id { get; set; }
        public string FieldName { get; set; }
        /// <summary>
        /// Both payroll layouts share Exper_, Result, Type and C_Left; a change to one usually
        /// needs the same change in the other.
        /// </summary>
        public string Exper_ { get; set; }
        public string Result { get; set; }
        public string Type { get; set; }
        public bool C_Left { get; set; }
        public short Len_ { get; set; }
    }
}
