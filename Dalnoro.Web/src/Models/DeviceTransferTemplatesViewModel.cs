/*
 * Carries the fields for moving templates from a source device number to a destination device
 * number, with flags for deleting earlier templates on either side. Every property except
 * DevicesInJsonFormat carries a ColumnName attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using Support;

namespace Dalnoro.Web.Models
{
    public class DeviceTransferTemplatesViewModel
    {
        /// <summary>
        /// Int16 limits employee numbers to -32768 through 32767. As a non-nullable value type it
        /// reads 0 when never set, never null, so a required check cannot see it as missing.
        /// </summary>
        [RequiredValidation("")]
        [ColumnName("Emp_No")]
        public Int16 EmpNo { get; set; }

        [ColumnName("Face")]
        [RequiredValidation("")]
        public Int16 TransferTemplateType { get; set; }

        [RequiredValidation("")]
        [ColumnName("Source")]
        public int SourceDeviceNumber { get; set; }

        [ColumnName("Destination")]
        [RequiredValidation("")]
        public int DestinationDeviceNumber { get; set; }

        [ColumnName("DeleteAllPreviousSourceTemplates")]
        public bool DeleteAllPreviousSourceTemplates { get; set; }

        [ColumnName("DeleteAllPreviousDestinationTemplates")]
        public bool DeleteAllPreviousDestinationTemplates { get; set; }

        public string DevicesInJsonFormat { get; set; }
    }
}
