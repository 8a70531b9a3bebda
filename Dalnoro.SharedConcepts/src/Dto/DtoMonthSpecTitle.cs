/*
 * Carries a monthly spec title (code, title, timer flag, default, min and max values, active flag)
 * across a data contract, and adds a display label and a Clone method.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Dalnoro.Common;
namespace Dalnoro.SharedConcepts.Dto
{
    [DataContract]
    public class DtoMonthSpecTitle : DtoBase, ICloneable
    {
        [DataMember]
        public Int32 SpecCode { get; set; }
        [DataMember]
        public String Title { get; set; }
        [DataMember]
        public Boolean IsTimer { get; set; }
        [DataMember]
        public Int32 DefaultValue { get; set; }
        [DataMember]
        public Int32 MinValue { get; set; }
        [DataMember]
        public Int32 MaxValue { get; set; }
        [DataMember]
        public Boolean SysActive { get; set; }

        //Special Properties For UI Usage
        public String IsTimerString
        {
            // No DataMember here, so this is never serialized and is recomputed from IsTimer on
            // every read: true gives one fixed Persian label, false the other.
            get { return IsTimer ? "زمان" : "شمارنده"; }
        }
        //Clone
        public Object Clone()
        {
            // Delegates to the CloneObject extension from Dalnoro.Common, so how deep the copy
            // goes depends on that helper.
            return this.CloneObject();
        }

    }
}
