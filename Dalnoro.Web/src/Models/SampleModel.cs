using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// The web side of DtoSampleStandardFormat: the same fields by name, so the mapping profiles copy them both ways.
    /// </summary>
    [Serializable]
    public class SampleModel
    {
        public int Code { get; set; }
        public string Title { get; set; }
        public short SampleType { get; set; }

        /// <summary>True for a sample being added, false once it is loaded for editing.</summary>
        public bool IsNewForm { get; set; }
    }
}
