/*
 * Two property-only classes holding optional criteria for data-file records, each field being a
 * list of values or a nullable flag; nothing is initialised, so every property starts as null.
 */
using System.Collections.Generic;

namespace SelleZo.Data.Classes.Filters
{
    public class NewDataFileFilter
    {
        public List<long> Id { get; set; }
        public List<int> EmpNo { get; set; }
        public List<int> Date { get; set; }
        public List<int> Time { get; set; }
        public List<short> Status { get; set; }
        public bool? Modify { get; set; }
        public List<byte> Direction { get; set; }
        public List<int> ApplicationId { get; set; }
        public List<int> DeviceNumber { get; set; }
        public List<int> Duration { get; set; }
        public bool? PrevDay { get; set; }
    }

    /// <summary>
    /// Same fields and types as NewDataFileFilter plus one extra flag; the two classes share no
    /// base type, so a field added to one must be added to the other by hand.
    /// </summary>
    public class NewDataFileUFilter
    {
        public List<long> Id { get; set; }
        public List<int> EmpNo { get; set; }
        public List<int> Date { get; set; }
        public List<int> Time { get; set; }
        public List<short> Status { get; set; }
        public bool? Modify { get; set; }
        public List<byte> Direction { get; set; }
        public List<int> ApplicationId { get; set; }
        public List<int> DeviceNumber { get; set; }
        public List<int> Duration { get; set; }
        public bool? PrevDay { get; set; }
        public bool? IsInvalid { get; set; }
    }
}
