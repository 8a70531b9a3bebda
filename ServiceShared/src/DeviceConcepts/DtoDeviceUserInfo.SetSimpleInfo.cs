namespace ServiceShared.DeviceConcepts
{
    public partial class DtoDeviceUserInfo
    {
        /// <summary>
        /// Whether only the simple profile (id, name, privilege, verify mode) was filled
        /// (DriverTrustOneUniUbi).
        /// </summary>
        public bool SetSimpleInfo { get; set; }
    }
}
