/*
 * Serializable monitoring row with upper-case status, date, time and employee fields, a MODIFY
 * flag, a clock number and an image byte array.
 */
using System;
using System.Web;

namespace Dalnoro.Web.Models
{
    [Serializable]
    public class MonitoringModel
    {
        public Int16 STATUS { get; set; }
        public double DATE_ { get; set; }
        public Int16 TIME_ { get; set; }
        public double EMP_NO { get; set; }
        public bool MODIFY { get; set; }
        public Int16 Clock_No { get; set; }
        public Byte[] Img { get; set; }
    }
}
