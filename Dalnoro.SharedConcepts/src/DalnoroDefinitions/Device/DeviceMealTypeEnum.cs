using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions.Device
{
    /// <summary>
    /// نوع غذا در بخش خودتعذیه
    /// </summary>
    [DataContract]
    public enum DeviceMealTypeEnum : byte
    {
        /// <summary>
        /// وعده غذایی
        /// </summary>
        [EnumMember]
        Food = 1,
        /// <summary>
        /// نوشیدنی
        /// </summary>
        [EnumMember]
        Drink = 2,
        /// <summary>
        /// سرویس دسر
        /// </summary>
        [EnumMember]
        Dessert = 3
    }

    /// <summary>
    /// نوع فروش وعده
    /// </summary>
    [DataContract]
    public enum DevicePreSellTypeEnum : byte
    {
        /// <summary>
        /// فروش میداني
        /// </summary>
        [EnumMember]
        Normall = 1,
        /// <summary>
        /// پیش فروش
        /// </summary>
        [EnumMember]
        PreSell = 2,
        /// <summary>
        /// مهمان
        /// </summary>
        [EnumMember]
        Guest = 3
    }
}
