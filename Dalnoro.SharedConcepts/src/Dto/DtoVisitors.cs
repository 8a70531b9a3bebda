/*
 * Holds one visitor record as a flat set of properties for data-contract serialization, on top of
 * DtoBase. Each property only reads or writes its private backing field, with no checks. Any range
 * rule or link between fields, such as between the first and second TermNo, NofFish and MealCode
 * values, must be kept by callers. Most members are nullable, so an absent value can be told apart
 * from zero or false. Id, IssueDate and Visit_Card_No are not nullable.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute()]
    public class DtoVisitors : DtoBase
    {
        
        /// <summary>
        /// Backing fields are hidden from the debugger so each value is shown once, through its
        /// property.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private int id;
        
/// <summary>
/// If an incoming message leaves out an element, the matching field keeps its default: null for the
/// nullable members and 0 for Id.
/// </summary>
public DtoVisitors() {
        }
        
        /// <summary>
        /// No Name is set on the attribute, so the wire name is the property name. Renaming any
        /// property here changes the serialized element and breaks the other side of the contract
        /// unless a Name is pinned.
        /// </summary>
        [DataMemberAttribute()]
        public int Id {
            // Id is a plain int, so an unset record reads as 0, which this class cannot tell apart
            // from a real id of 0.
            get => this.id;
            set
            {
                this.id = value;
            }
        }


        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.DateTime issueDate;
        
        /// <summary>
        /// IssueDate is not nullable, so a record built without setting it carries
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMemberAttribute()]
        public System.DateTime IssueDate {
            get => this.issueDate;
            set
            {
                this.issueDate = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private long visitCardNo;
        
        /// <summary>
        /// Underscored names such as Visit_Card_No, Emp_No and Sec_No are serialized exactly as
        /// written, so the underscores are part of the contract.
        /// </summary>
        [DataMemberAttribute()]
        public long Visit_Card_No {
            get => this.visitCardNo;
            set
            {
                this.visitCardNo = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<long> empNo;
        
        /// <summary>
        /// Null here means no value was given, which is separate from 0.
        /// </summary>
        [DataMemberAttribute()]
        public System.Nullable<long> Emp_No {
            get => this.empNo;
            set
            {
                this.empNo = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> secNo;
        
        [DataMemberAttribute()]
        public System.Nullable<int> Sec_No {
            get => this.secNo;
            set
            {
                this.secNo = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<long> mehmanCardNo;
        
        [DataMemberAttribute()]
        public System.Nullable<long> Mehman_Card_No {
            get => this.mehmanCardNo;
            set
            {
                this.mehmanCardNo = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> visitDate;
        
        /// <summary>
        /// Unlike IssueDate, VisitDate is nullable, so a record may carry no visit date at all.
        /// </summary>
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> VisitDate {
            get => this.visitDate;
            set
            {
                this.visitDate = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string title;
        
        [DataMemberAttribute()]
        public string Title {
            get => this.title;
            set
            {
                this.title = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> attendant;
        
        [DataMemberAttribute()]
        public System.Nullable<int> Attendant {
            get => this.attendant;
            set
            {
                this.attendant = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> visitDuration;
        
        /// <summary>
        /// No unit or range is fixed by this class; the value is passed through exactly as set.
        /// </summary>
        [DataMemberAttribute()]
        public System.Nullable<int> VisitDuration {
            get => this.visitDuration;
            set
            {
                this.visitDuration = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<bool> showToManager;
        
        /// <summary>
        /// ShowToManager has three states: true, false, or null when not given. Readers must choose
        /// how to treat null; GetValueOrDefault(), for example, turns null into false.
        /// </summary>
        [DataMemberAttribute()]
        public System.Nullable<bool> ShowToManager {
            get => this.showToManager;
            set
            {
                this.showToManager = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> mealCode;
        
        [DataMemberAttribute()]
        public System.Nullable<int> MealCode {
            get => this.mealCode;
            set
            {
                this.mealCode = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> restCode;
        
        [DataMemberAttribute()]
        public System.Nullable<int> RestCode {
            get => this.restCode;
            set
            {
                this.restCode = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> termNo;
        
        [DataMemberAttribute()]
        public System.Nullable<int> TermNo {
            get => this.termNo;
            set
            {
                this.termNo = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> nofFish;
        
        [DataMemberAttribute()]
        public System.Nullable<int> NofFish {
            get => this.nofFish;
            set
            {
                this.nofFish = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> termNo2;
        
        /// <summary>
        /// TermNo2, NofFish2 and MealCode2 are nullable on their own. Nothing here ties them to
        /// TermNo, NofFish or MealCode, so one set can be filled while the other stays null.
        /// </summary>
        [DataMemberAttribute()]
        public System.Nullable<int> TermNo2 {
            get => this.termNo2;
            set
            {
                this.termNo2 = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> nofFish2;
        
        [DataMemberAttribute()]
        public System.Nullable<int> NofFish2 {
            get => this.nofFish2;
            set
            {
                this.nofFish2 = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> mealCode2;
        
        [DataMemberAttribute()]
        public System.Nullable<int> MealCode2 {
            get => this.mealCode2;
            set
            {
                this.mealCode2 = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> delivered;
        
        /// <summary>
        /// Delivered is int? rather than bool?, so it can hold any integer as well as null; this
        /// class puts no limit on its values.
        /// </summary>
        [DataMemberAttribute()]
        public System.Nullable<int> Delivered {
            get => this.delivered;
            set
            {
                this.delivered = value;
            }
        }

        

        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string comment;
        
        /// <summary>
        /// Comment is stored as given, so null and an empty string stay different values.
        /// </summary>
        [DataMemberAttribute()]
        public string Comment {
            get => this.comment;
            set
            {
                this.comment = value;
            }
        }
    }
}
