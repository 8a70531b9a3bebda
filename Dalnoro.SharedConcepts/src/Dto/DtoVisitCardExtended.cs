/*
 * Carries a visit card's data plus four added values across a data-contract boundary. Each of the
 * four sits in a private field behind a property that stores and returns it unchanged, with no
 * checks. Only these four properties marked as data members are added to what the DtoVisitCard
 * base already serializes.
 */
namespace Dalnoro.SharedConcepts.Dto
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute()]
    public class DtoVisitCardExtended : DtoVisitCard
    {
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string deliveredSectionTitle;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private System.Nullable<int> deliveredSectionNumber;
        
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string deliveryName;

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private string deliveryFamily;


/// <summary>
/// The data-contract serializer does not run this constructor when it rebuilds an object, so setup
/// placed here would be skipped on deserialization.
/// </summary>
public DtoVisitCardExtended() {
        }
        
        [DataMemberAttribute()]
        public string DeliveredSectionTitle {
            get => this.deliveredSectionTitle;
            set
            {
                this.deliveredSectionTitle = value;
            }
        }

        

        
        [DataMemberAttribute()]
        public System.Nullable<int> DeliveredSectionNumber {
            get => this.deliveredSectionNumber;
            set
            {
                this.deliveredSectionNumber = value;
            }
        }

        
        
        
        [DataMemberAttribute()]
        public string DeliveryName {
            get => this.deliveryName;
            set
            {
                this.deliveryName = value;
            }
        }

        

        
        [DataMemberAttribute()]
        public string DeliveryFamily {
            get => this.deliveryFamily;
            set
            {
                this.deliveryFamily = value;
            }
        }
    }
}
