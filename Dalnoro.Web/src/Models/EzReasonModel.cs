/*
 * Holds a reason's code, title and id, with ColumnName mapping ReasonCode to a column named Code.
 */
using Support;
using System;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class EzReasonModel
    {
        /// <summary>
        /// ClientRange 1 to 32767 keeps the code positive and within a 16-bit signed integer.
        /// </summary>
        [ClientInteger]
        [ClientRange(1, 32767)]
        [RequiredValidation("")]
        [ColumnName("Code")]
        public int ReasonCode { get; set; }

        [ColumnName("Title")]
        [RequiredValidation("")]
        public string Title { get; set; }

        [ColumnName("Id")]
        public int Id { get; set; }
    }
}
