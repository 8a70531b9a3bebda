/*
 * Carries two values, a PersianDate int and an optional DurationTime int, through data-contract
 * serialization. Both properties store and return their fields with no conversion or checks.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute()]
    public class DtoWorkDataOutOfCardInfo
    {
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private int persianDate;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> durationTime;
        
public DtoWorkDataOutOfCardInfo() {
        }
        
        [DataMemberAttribute()]
        public int PersianDate {
            get => this.persianDate;
            set
            {
                this.persianDate = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<int> DurationTime {
            get => this.durationTime;
            set
            {
                this.durationTime = value;
            }
        }
    }
}
