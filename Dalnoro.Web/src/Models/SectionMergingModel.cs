/*
 * Carries the source and destination section numbers used to merge one section into another.
 */
using Support;
using System;

namespace Dalnoro.Web.Models
{
    /// <summary>
    /// مدل ادغام واحد
    /// </summary>
    [Serializable]
    public class SectionMergingModel
    {
        /// <summary>
        /// Both numbers are nullable, so a field left unset stays null rather than 0.
        /// </summary>
        [ColumnName(nameof(Properties.Resources.SourceSection))]
        [ClientInteger]
        public int? SourceSectionNo { get; set; }

        [ColumnName(nameof(Properties.Resources.DestinationSection))]
        [ClientInteger]
        public int? DestinationSectionNo { get; set; }
    }
}
