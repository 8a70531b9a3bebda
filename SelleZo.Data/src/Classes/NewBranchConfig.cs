using System.Runtime.Serialization;
using ServiceShared.CacheManagment;

namespace SelleZo.Data.Classes
{
    [DataContract]
    public class NewBranchConfig : ICacheable
    {
        public NewBranchConfig()
        {
            
        }
        /// <summary>
        /// IsRequired makes deserialization fail when the branch code is absent.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int BranchCode { get; set; }
        [DataMember]
        public bool ConvC2P { get; set; }
        [DataMember]
        public int StartDay { get; set; }

        /// <summary>
        /// The key comes from the branch code, so two instances for the same branch get
        /// the same key.
        /// </summary>
        public string GetKey()
        {
            var hashKey = BranchCode;
            return hashKey.ToString();
        }
    }
}
