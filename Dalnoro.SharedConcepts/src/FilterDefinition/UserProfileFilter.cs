using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.FilterDefinition
{
    /// <summary>
    /// فیلتر پروفایل کاربران
    /// </summary>
    [DataContract]
    public class UserProfileFilter
    {
        /// <summary>
        /// لیست شناسه های کاربران
        /// </summary>
        [DataMember]
        public List<Guid> UserIds
        {
            // In a DataContract class only members marked DataMember are exchanged. Keep this
            // attribute on each filter property, or the value never reaches the other side.
            get;
            set;
        }
        /// <summary>
        /// فیلتر بر اساس برنامه هایی که کاربر مجاز به دستیابی به آنهاست
        /// </summary>
        [DataMember]
        public List<ApplicationEnum> ApplicationEnums
        {
            get;
            set;
        }

        /// <summary>
        /// فیلتر بر اساس کدهای تنظیمات کاربری
        /// </summary>
        [DataMember]
        public List<int> SettingCodes
        {
            // A member missing from the incoming message deserializes to its default, so an unset
            // list arrives as null, not as an empty list.
            get;
            set;
        }
    }
}
