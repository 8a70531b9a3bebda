using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// مدل استراکچر حقوق در قالب تکست
    /// </summary>
    [Serializable]
    public class PayStructureTextModel
    {
        /// <summary>
        /// This layout sizes each field with LenChr instead of the short Len_ used by the DBF
        /// layout.
        /// </summary>
        public decimal LenChr { get; set; }
        public string Exper_ { get; set; }
        public string Result { get; set; }
        public string Type { get; set; }
        public bool C_Left { get; set; }
        public int ID { get; set; }
    }
}
