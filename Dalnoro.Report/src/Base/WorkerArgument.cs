/*
 * Bundles values passed together as one object: untyped data and navigation values, a list of
 * field numbers, a Stimulsoft report, a start date, an end date and a flag.
 */
using System;
using System.Collections.Generic;
namespace Dalnoro.Report.Base
{
    public class WorkerArgument
    {
        public object Data { get; set; }
        public object Navigation1 { get; set; }
        public List<int> FieldNoList { get; set; }
        public Stimulsoft.Report.StiReport StiRep { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsShowDeviceNumber { get; set; }
    }
}
