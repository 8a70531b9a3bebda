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
        /// The key comes from the default reference hash, so two instances with equal fields get
        /// different keys.
        /// </summary>
        public string GetKey()
        {
            var hashKey = GetHashCode();
            return hashKey.ToString();
        }
    }
}
